/*
 * Abstract base over DataProviderBase that wraps subclass-supplied operations behind public
 * methods, keeps an activation flag and the last applied settings, and exposes progress and
 * action-request events. Execute clears the flag, runs the OnConnecting hook and then
 * ExecuteCommand, and always runs OnFinished afterwards. ApplyState stores the settings before
 * calling the OnStateChanged hook.
 */
using System;
using System.ComponentModel;
using JALVATRA.RadioTools;
using NLog;

internal abstract class DeviceConnectionBase : DataProviderBase
{
	/// <summary>
	/// One static logger shared by every subclass instance.
	/// </summary>
	protected static readonly Logger Logger = LogManager.GetLogger(StringTable.bpv(-2109360800));

	/// <summary>
	/// Set true only through Activate and reset to false at the start of each Execute.
	/// </summary>
	private bool isActivated;

	private ConnectionSettings currentState;

	public abstract string GetDisplayName();

	public abstract string GetIdentifier();

	public abstract ConfigResult OpenSession(string value);

	protected abstract bool ExecuteCommand(ConfigSource source);

	protected abstract bool CheckReady();

	protected abstract string GetStatusCore();

	public abstract string OpenSessionWithMode(string value, bool mode);

	/// <summary>
	/// Gives the default ConnectionMode unless a subclass overrides it.
	/// </summary>
	public virtual ConnectionMode Mode
	{
		get
		{
			return default(ConnectionMode);
		}
	}

	public bool IsActivated
	{
		get
		{
			return isActivated;
		}
	}

	private void SetActivated(bool value)
	{
		isActivated = value;
	}

	public void Activate()
	{
		SetActivated(true);
	}

	/// <summary>
	/// Storing first lets an OnStateChanged override read the new settings through GetCurrentState.
	/// </summary>
	public void ApplyState(ConnectionSettings settings)
	{
		SetCurrentState(settings);
		OnStateChanged(settings);
	}

	public bool IsReady()
	{
		return CheckReady();
	}

	public string GetStatus()
	{
		return GetStatusCore();
	}

	public bool Execute(ConfigSource source)
	{
		// Clearing the flag first leaves it false after the run unless Activate is called during
		// it.
		SetActivated(false);
		try
		{
			Logger.Trace(StringTable.bpv(-2109446438));
			OnConnecting();
			Logger.Trace(StringTable.bpv(-2109446851));
			// An exception from OnConnecting or ExecuteCommand still propagates, but only after
			// the finally block has run.
			return ExecuteCommand(source);
		}
		finally
		{
			Logger.Trace(StringTable.bpv(-2109446881));
			// This inner try logs an exception from OnFinished at trace level, so it neither
			// replaces the returned result nor hides the original exception.
			try
			{
				OnFinished();
				Logger.Trace(StringTable.bpv(-2109446814));
			}
			catch (Exception ex)
			{
				Logger.Trace(ex, StringTable.bpv(-2109446820));
			}
		}
	}

	public event EventHandler<ActionRequestEventArgs> ActionRequested;

	public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

	protected ConnectionSettings GetCurrentState()
	{
		return currentState;
	}

	private void SetCurrentState(ConnectionSettings settings)
	{
		currentState = settings;
	}

	protected virtual void OnStateChanged(ConnectionSettings settings)
	{
	}

	protected virtual void OnConnecting()
	{
	}

	protected virtual void OnFinished()
	{
	}

	protected void RaiseProgress(int progress, object userState)
	{
		if (ProgressChanged != null)
		{
			ProgressChanged(this, new ProgressChangedEventArgs(progress, userState));
		}
	}

	protected void RaiseActionRequested(object sender, string action, object argument)
	{
		if (ActionRequested != null)
		{
			ActionRequested(sender, new ActionRequestEventArgs(action, argument));
		}
	}

	/// <summary>
	/// Raises ActionRequested with this object as the sender, a fixed action string, and the source
	/// as the argument.
	/// </summary>
	protected void RaiseCommand(ConfigSource source)
	{
		RaiseActionRequested(this, StringTable.bpv(-2109446723), source);
	}
}
