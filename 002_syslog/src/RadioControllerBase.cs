using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using RadioAdmin.UIControllers;

/// <summary>
/// The backing UI controller for a given radio type.
/// </summary>
internal abstract class RadioControllerBase : IDisposable, IRadioController, IActionListener, ICancellable, IProgressChanged
{
    /// <summary>
    /// The synchronization context of the object that created this controller.
    /// </summary>
    private SynchronizationContext _SynchronizationContext;

    // Mapping of action IDs to an action to execute when triggered from the UI.
    private Dictionary<String, Action<Object>> m_handledActions = new Dictionary<string, Action<object>>();

    // The set of metrics which have been supplied from the device.
    private List<DeviceMetric> m_Metrics = new List<DeviceMetric>();

    // The set of actions which should be supplied to the UI.
    private List<ActionItem> m_UIActions = new List<ActionItem>();

    /// <summary>
    /// Gets the synchronization context of the object that created this controller.
    /// </summary>
    /// <returns></returns>
    protected SynchronizationContext GetSyncContext()
    {
        // May be null when the controller was constructed on a thread with no synchronization
        // context installed, so callers that post back through it must check first.
        return _SynchronizationContext;
    }

    /// <summary>
    /// Sets the synchronization context of the object that created this controller.
    /// </summary>
    /// <param name="syncContext">
    /// The synchronization context to use.
    /// </param>
    private void SetSynchronizationContext(SynchronizationContext syncContext)
    {
        // Only the constructor calls this, so the context stays the one current at construction
        // and is never replaced afterwards.
        this._SynchronizationContext = syncContext;
    }

    /// <summary>
    /// Gets the manufacturer name of the device.
    /// </summary>
    public abstract String DeviceVendor { get; }

    /// <summary>
    /// Gets the name of the radio
    /// </summary>
    public abstract String DeviceName { get; }

    /// <summary>
    /// Gets the model of the device.
    /// </summary>
    public abstract String DeviceModel { get; }

    /// <summary>
    /// Gets the precise model (e.g. hardware revision) of the device. 
    /// </summary>
    public abstract String DeviceModelPrecise { get; }

    /// <summary>
    /// Gets the serial number of the device.
    /// </summary>
    public abstract String DeviceSerialNumber { get; }


    /// <summary>
    /// Gets the set of features which this controller supports, and by extension these features of this device.
    /// </summary> 
    public abstract RadioFeature RadioFeatures { get; }

    /// <summary>
    /// Gets a reference to the actual device to which this controller is bound. Once a connection has been established, this should return a non-null reference to a <see cref="GenericDevice"/> subclass.
    /// </summary>
    /// <returns>
    /// The device instance to which this controller is bound, or null if no connection has been established yet.
    /// </returns>
    public abstract GenericDevice GetDeviceInstance();

    /// <summary>
    /// Initializes the controller and associates it with an instance of a given device.
    /// </summary> 
    /// <param name="device">
    /// A reference to the instance of <see cref="GenericDevice"/> subclass to which this controller instance is to be bound.
    /// </param>
    public abstract void Initialize(GenericDevice device);

    /// <summary>
    /// Gets the set of UI controls this device should display
    /// </summary>
    /// <returns>The set of UI controls which should be displayed for this device.</returns>
    public abstract IList<Control> GetDisplayControls();

    /// <summary>
    /// Triggers a reset the the set of UI controls which should be displayed for this device only in certain situations.
    /// </summary>
    /// <param name="type">A parameter indicating the soure of the reset request, to determine how and/or whether it may be honored.</param>
    public abstract void Refresh(RefreshContext type);

    public abstract bool Poll(NavigationState options);

    public abstract bool CancelRequested { get; }

    public abstract void RequestCancellation();

    public abstract event EventHandler<ActionRequestEventArgs> ActionRequested;
    public abstract void RequestAction(string messageId, Func<object> code);

    /// <summary>
    /// Handles displaying a custom edit UI for a given metric
    /// </summary>
    /// <param name="metric"></param>
    /// <param name="action">out: Specifies what caller should do in response to this request.</param>
    /// <returns>Null to ignore the request, otherwise the value to which the metric should be set (if possible).</returns>
    public abstract string EditMetric(DeviceMetric metric, out bool action);

    /// <summary>
    /// "Writes" the metric to the device. This may involve setting the on-device value or executing an appropriate action to help ensure the device is configured to aceppt the value.
    /// </summary>
    /// <param name="deviceMetric">
    /// The metric to be written.
    /// </param>
    /// <param name="value">
    /// The value with which to write.
    /// </param>
    /// <param name="settings">
    /// Optional. Some custom settings by which to influence the settings used to write the metric, if supported.
    /// </param>
    /// <returns>True if the value was written successfully.</returns>
    public abstract bool WriteMetricValue(DeviceMetric deviceMetric, String value, WriteMetricSettings settings);

    /// <summary>
    /// Create a device backup
    /// </summary>
    /// <returns>The path to a file containing the device backup, or null if not implemented or failed.</returns>
    public abstract String CreateDeviceBackup();

    /// <summary>
    /// Restore situation from a backup
    /// </summary>
    /// <param name="backupPath">
    /// The path to the backup information or folder.
    /// </param>
    /// <returns>True if the device restore was successful.</returns>
    public abstract bool RestoreFromDeviceBackup(String backupPath);

    /// <summary>
    /// Tests the connection to the device using the configured parameters
    /// </summary>
    /// <param name="failureReason">Out param - gets failure information if connection cannot be established.</param>
    /// <returns>true if the connection test succeeded</returns>
    public abstract bool TestConnection(out string failureReason);

    /// <summary>
    /// Default constructor.
    /// </summary>
    public RadioControllerBase()
    {
        // Capture current sync context
        SetSynchronizationContext(SynchronizationContext.Current);
    }

    /// <summary>
    /// Gets the collection of <see cref="DeviceMetric"/> owned by this controller.
    /// </summary>
    /// <returns>
    /// An enumeration of owned metric items.
    /// </returns>
    protected IEnumerable<DeviceMetric> GetDeviceMetrics()
    {
        // Returns the live list rather than a copy, so a caller that enumerates it while metrics
        // are being added will get an exception from the enumerator.
        return this.m_Metrics;
    }

    /// <summary>
    /// Informs the controller to monitor one or more device metrics.
    /// </summary>
    /// <param name="metrics">
    /// An array of metric items to be monitored.
    /// </param>
    protected void AddDeviceMetrics(params DeviceMetric[] metrics)
    {
        // Passing no arguments is a no-op, while passing a null array throws at the foreach.
        foreach (DeviceMetric metric in metrics)
        {
            // Duplicates are skipped using the metric's own equality, so adding the same metric
            // twice leaves a single entry and keeps the order of first insertion.
            if (!this.m_Metrics.Contains(metric))
            {
                this.m_Metrics.Add(metric);
            }
        }
    }

    /// <summary>
    /// Gets the writeable metric attributes - if any - for this particular controller.
    /// </summary>
    /// <param name="metric">
    /// The metric to interrogate.
    /// </param>
    /// <returns>
    /// The writeable settings from the metadata of the given metric.
    /// </returns>
    protected virtual IWriteableMetricSettings GetWriteableMetricSettings(DeviceMetric metric)
    {
        // Throws if the metadata lookup returns null; a metric with metadata but no writeable
        // settings yields null instead.
        return GenericDevice.GetMetricMetadata(metric).WriteableMetricSettings;
    }

    /// <summary>
    /// Determines if a given metric can be written by this controller.
    /// </summary>
    /// <param name="metric">
    /// The metric to interrogate.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the metric can be written by this controller.
    /// </returns>
    public virtual bool IsWriteable(DeviceMetric metric)
    {
        // Writeability depends only on whether writeable settings exist, so a subclass that
        // overrides GetWriteableMetricSettings also changes the result here.
        return this.GetWriteableMetricSettings(metric) != null;
    }

    /// <summary>
    /// Gets the refined attributes associated with a given metric. The return value is not guaranteed to be non-null.
    /// </summary>
    /// <param name="metric">
    /// The metric to interrogate.
    /// </param>
    /// <returns>
    /// The attributes associated with the metric for the current controller, or null if the provided metric may not be written using the current controller. These attributes may be overwritten
    /// by controller subclasses to provide more/different information.
    /// </returns>
    public virtual IWriteableMetricSettings GetRefinedWriteableMetricSettings(DeviceMetric metric)
    {
        // The base implementation adds nothing to the metadata settings; subclasses override this
        // to supply controller-specific values.
        return this.GetWriteableMetricSettings(metric);
    }

    /// <summary>
    /// Gets the UI actions supported by this controller.
    /// </summary>
    /// <returns>
    /// The UI Actions supported by this controller, or an empty collection if none are supported. Useful for implementing UI actions like button clicks and basic menu entries.
    /// </returns>
    public IList<ActionItem> GetUIActions()
    {
        // Returns a copy, so callers can change the returned list without affecting the registered
        // actions.
        return this.m_UIActions.ToList();
    }

    /// <summary>
    /// True only when a handler has been registered; actions added with AddUIAction alone return
    /// false here.
    /// </summary>
    public bool CanDispatch(string actionId)
    {
        // Dictionary lookup throws ArgumentNullException for a null id.
        return m_handledActions.ContainsKey(actionId);
    }

    /// <summary>
    /// Execute some action on the device by name.
    /// Action name is determined by the controller, and may be device specific.
    /// </summary>
    /// <param name="actionId">An action to be triggered on the device</param>
    /// <param name="value">Used to pass or request some additional data</param>
    public virtual void ExecuteDeviceAction(string actionId, object value)
    {
        // Virtual so subclasses can intercept an action, while registered handlers are still
        // reached through ExecuteDeviceActionInternal.
        this.ExecuteDeviceActionInternal(actionId, value);
    }

    /// <summary>
    /// Invokes the handler registered for the given action identifier.
    /// </summary>
    /// <param name="actionId">
    /// The identifier of the action to execute.
    /// </param>
    /// <param name="ctxt">
    /// The context object, passed to the handler.
    /// </param>
    /// <exception cref="System.Exception">
    /// Thrown if no handler has been registered for the action.
    /// </exception>
    private void ExecuteDeviceActionInternal(string actionId, object ctxt)
    {
        // An unknown id raises a plain Exception instead of KeyNotFoundException, so the message
        // includes the action id.
        if (!this.m_handledActions.ContainsKey(actionId))
        {
            throw new Exception(String.Format("No actions have been registered for action Id '{0}'", actionId));
        }

        // The handler runs synchronously on the caller's thread, and any exception it throws
        // propagates to the caller of ExecuteDeviceAction.
        this.m_handledActions[actionId](ctxt);
    }

    /// <summary>
    /// Event fired to notify subscribers that some Device action has progressed.
    /// </summary>
    public event System.EventHandler<ProgressChangedEventArgs> OnProgressChanged;

    /// <summary>
    /// Map the given action to be triggered in place of any predefined operations in a descendent controller
    /// </summary>
    /// <param name="actionId">
    /// The command to intercept
    /// </param>
    /// <param name="action">
    /// An action to perform in place of the device action executed by invoking the command.
    /// </param>
    protected void RegisterAction(string actionId, Action action)
    {
        // Wraps the parameterless action in a new lambda. Registering the same parameterless
        // action twice for one id therefore throws, because each wrapper is a different delegate
        // and fails the equality test in the overload below.
        this.RegisterAction(actionId, (x) => action());
    }

    /// <summary>
    /// Map the given action to be triggered in place of any predefined operations in a descendent controller
    /// </summary>
    /// <param name="actionId">
    /// The command to intercept
    /// </param>
    /// <param name="act">
    /// An action to perform in place of the device action executed by invoking the command
    /// </param>
    protected void RegisterAction(string actionId, Action<Object> act)
    {
        // At most one handler per id. Re-registering an equal delegate is ignored, and a different
        // one throws.
        if (this.m_handledActions.ContainsKey(actionId))
        {
            // Delegate == compares target and method, so a separately created but equal delegate
            // also counts as a repeat.
            if (act == this.m_handledActions[actionId])
            {
                return;
            }

            // There is no unregister method in this class, so once a handler is mapped to an id it
            // stays for the lifetime of the controller.
            throw new ArgumentException("The specified action evaluator is already assigned to the specified action '" + actionId + "'. The provided action will not succeed. Please remove the previous handler and try again.");
        }

        // A null act is stored as is, and executing that id later throws NullReferenceException.
        this.m_handledActions.Add(actionId, act);
    }

    /// <summary>
    /// Adds an explicit action to the controller. By default, this only adds the action to the control. To additionally add an action handler, use another overload of this method.
    /// </summary>
    /// <param name="action">
    /// The action to add.
    /// </param>
    /// <seealso cref="ActionItem"/>
    protected void AddUIAction(ActionItem action)
    {
        // Duplicates are not checked here, so adding the same action twice makes it appear twice
        // in GetUIActions.
        this.m_UIActions.Add(action);
    }

    /// <summary>
    /// Adds an action (see <see cref="AddUIAction(ActionItem)"/>) and associates an action handler (see <see cref="RegisterAction(String, Action{Object})"/>).
    /// </summary>
    /// <param name="action">
    /// The action to add.
    /// </param>
    /// <param name="actionHandler">
    /// The action handler to invoke when the action is executed. May be null.
    /// </param>
    protected void AddUIActionWithHandler(ActionItem action, Action<Object> actionHandler)
    {
        // The action is added before the handler is registered, so if RegisterAction throws on a
        // conflict the UI action remains in the list without the new handler.
        this.AddUIAction(action);

        // A null handler adds a display-only action that CanDispatch reports as not dispatchable.
        if (actionHandler != null)
        {
            // The handler is keyed by action.GetName(), so that name must match the id later
            // passed to ExecuteDeviceAction.
            this.RegisterAction(action.GetName(), actionHandler);
        }
    }

    /// <summary>
    /// Contructs and adds an action based on the given dto.
    /// </summary>
    /// <param name="actionId">
    /// The action identifier to use.
    /// </param>
    /// <param name="metricValue">
    /// The metric to be associated with the given action. Some sort of string representation is reccomended for good usability, but may be of any data type supported.
    /// </param>
    /// <param name="actionName">
    /// The descriptive name of the action. Useful for display purposes. May not necessarily be used.
    /// </param>
    /// <param name="actionGlyph">
    /// The flags of the action.
    /// </param>
    /// <param name="actionHandler">
    /// The action handler to invoke when the action is executed. May be null.
    /// </param>
    /// <returns>
    /// An <see cref="ActionItem"/>, representing the constructed action.
    /// </returns>
    /// <remarks>
    /// <para>
    /// If <paramref name="actionName"/> is null, empty, or consists of whitespace, the method will attempt to obtain a default name from <see cref="ActionItem.KeyMap"/>, if one is registered. If not and a non-zero
    /// <paramref name="actionGlyph"/> is specified, an exception will be thrown.
    /// </para>
    /// </remarks>
    protected ActionItem CreateUIAction(String actionId, object metricValue, String actionName, ActionFlags actionGlyph, Action<Object> actionHandler, Func<Object> metricHandler)
    {
        // KeyMap supplies defaults only when no usable name was given. An explicit name leaves the
        // flags exactly as passed, including Empty.
        if (String.IsNullOrWhiteSpace(actionName))
        {
            // Attempt to get generic default.
            if (ActionItem.KeyMap.ContainsKey(actionId))
            {
                // The KeyMap entry's Item1 is the display name and Item2 the default flags.
                actionName = ActionItem.KeyMap[actionId].Item1;

                // Explicit flags take precedence over the KeyMap default flags.
                if (actionGlyph == ActionFlags.Empty)
                {
                    actionGlyph = ActionItem.KeyMap[actionId].Item2;
                }
            }
            else
            {
                // With no name and no KeyMap entry, Empty flags are still accepted and the action
                // is built with a null or blank name.
                if (actionGlyph != ActionFlags.Empty)
                {
                    throw new Exception("An explicit name must be specified for the action ID '" + actionId + "'.");
                }
            }

        }

        // The ActionItem is built before it is registered, so an exception from the registration
        // below leaves this item already in the UI list.
        ActionItem action = new ActionItem(actionId, metricValue, actionName, actionGlyph, metricHandler);

        this.AddUIActionWithHandler(action, actionHandler);

        return action;
    }

    /// <summary>
    /// Contructs and adds an action based on the given dto.
    /// </summary>
    /// <param name="actionId">
    /// The action identifier to use.
    /// </param>
    /// <param name="metricValue">
    /// The metric to be associated with the given action. Some sort of string representation is reccomended for good usability, but may be of any data type supported.
    /// </param>
    /// <param name="actionName">
    /// The descriptive name of the action. Useful for display purposes. May not necessarily be used.
    /// </param>
    /// <param name="actionGlyph">
    /// The flags of the action.
    /// </param>
    /// <param name="actionHandler">
    /// The action handler to invoke when the action is executed. May be null.
    /// </param>
    protected ActionItem CreateUIActionWithHandler(String actionId, object metricValue, String actionName, ActionFlags actionGlyph, Action<Object> actionHandler)
    {
        // No metric handler is attached on this path.
        return this.CreateUIAction(actionId, metricValue, actionName, actionGlyph, actionHandler, null);
    }

    /// <summary>
    /// Contructs and adds an action based on the given dto.
    /// </summary>
    /// <param name="actionId">
    /// The action identifier to use.
    /// </param>
    /// <param name="metricValue">
    /// The metric to be associated with the given action. Some sort of string representation is reccomended for good usability, but may be of any data type supported.
    /// </param>
    /// <param name="actionHandler">
    /// The action handler to invoke when the action is executed. May be null.
    /// </param>
    /// <returns>
    /// An <see cref="ActionItem"/>, representing the constructed action.
    /// </returns>
    /// <remarks>
    /// The name and flags are determined based on the contents of <see cref="ActionItem.KeyMap"/>
    /// </remarks>
    protected ActionItem CreateUIActionWithCallback(String actionId, object metricValue, Action<Object> actionHandler)
    {
        // Null name and Empty flags make the name and flags come from KeyMap. If actionId has no
        // KeyMap entry, the action ends up with no name.
        return this.CreateUIActionWithHandler(actionId, metricValue, null, ActionFlags.Empty, actionHandler);
    }

    /// <summary>
    /// Contructs and adds an action based on the given dto.
    /// </summary>
    /// <param name="actionId">
    /// The action identifier to use.
    /// </param>
    /// <param name="metricValue">
    /// The metric to be associated with the given action. Some sort of string representation is reccomended for good usability, but may be of any data type supported.
    /// </param>
    protected ActionItem CreateUIActionOnly(String actionId, object metricValue)
    {
        // Adds the action with KeyMap defaults and no handler, so it is displayed but cannot be
        // dispatched.
        return this.CreateUIActionWithHandler(actionId, metricValue, null, ActionFlags.Empty, null);
    }

    /// <summary>
    /// Contructs and adds an action based on the given dto.
    /// </summary>
    /// <param name="actionId">
    /// The action identifier to use.
    /// </param>
    /// <returns>
    /// An <see cref="ActionItem"/>, representing the constructed action.
    /// </returns>
    /// <param name="metricHandler">
    /// A handling function that fills in the result of an action based on the result of a post-addition action. Useful for handling default but editable values lke passwords, etc.
    /// </param>
    /// <remarks>
    /// The name and flags are determined based on the contents of <see cref="ActionItem.KeyMap"/>
    /// </remarks>
    protected ActionItem CreateFuncUIAction(String actionId, Func<Object> metricHandler)
    {
        // Null value, name and handler: only the metric handler is attached, and KeyMap supplies
        // the name and flags.
        return this.CreateUIAction(actionId, null, null, ActionFlags.Empty, null, metricHandler);
    }

    /// <summary>
    /// Triggers the <see cref="RadioControllerBase.OnProgressChanged"/> event.
    /// </summary>
    /// <param name="deltaPercentComplete">
    /// The delta <see cref="System.Int32"/>, representing the delta percentage indicating operation progress, if applicable.
    /// <para>
    /// For example, to represent a delta value of 15%, specify 15 as this value and the event handler will display a 15% value for the event.
    /// </para>
    /// </param>
    /// <param name="ctxt">
    /// The context object, used to provide additional information.
    /// </param>
    protected void RaiseProgressChanged(int deltaPercentComplete, Object ctxt)
    {
        // The null check and the invoke read the event field separately, so an unsubscribe on
        // another thread between the two reads can cause a NullReferenceException.
        if (this.OnProgressChanged != null)
        {
            // Raised on the calling thread; the captured synchronization context is not used to
            // marshal the event.
            this.OnProgressChanged(this, new ProgressChangedEventArgs(deltaPercentComplete, ctxt));
        }
    }

    #region IDisposable Members

    /// <summary>
    /// Trivial destructor.
    /// </summary>
    /// <param name="isDisposing">True if fully disposing, false if from finalizer thread.</param>
    private void Dispose(Boolean isDisposing)
    {
        // Managed cleanup runs only on explicit Dispose; the finalizer path does nothing.
        if (isDisposing)
        {
            DisposeInternal();
        }
    }

    /// <summary>
    /// Disposes the device controller.
    /// </summary>
    public void Dispose()
    {
        // GC.SuppressFinalize is not called here, so a disposed controller still goes through
        // finalization.
        this.Dispose(true);
    }

    /// <summary>
    /// Disposes the device controller.
    /// </summary>
    protected abstract void DisposeInternal();

    /// <summary>
    /// Finalizer.
    /// </summary>
    ~RadioControllerBase()
    {
        // Dispose(false) does no work, so this finalizer only delays collection of the object.
        this.Dispose(false);
        GC.SuppressFinalize(this);
    }

    #endregion
}
