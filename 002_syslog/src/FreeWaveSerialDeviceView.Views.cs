/*
 * Supplies an IP-address editor for metric values and a device view for a serial radio device that
 * adapts its pages, polled metrics and actions to the device's role. The editor reads and writes a
 * masked edit box and checks its text with DataValidation.IsValidIP. The view filters rendered
 * views and poll metrics by whether the device is master, and adds discovery controls to two pages
 * when they are present. For a remote device it walks the stored parent chain and copies the
 * connection properties of the first non-remote ancestor. The sleep and discovery actions each run
 * between Controller.PrepareExecution and Controller.CleanupExecution, with failures shown to the
 * user and logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Views;
using JALVATRA.RadioTools.Utilities;
using MaskType = Telerik.WinControls.UI.MaskType;
using RadMaskedEditBox = Telerik.WinControls.UI.RadMaskedEditBox;

/// <summary>
/// Metric value editor backed by one IP-mask edit box; BindControl and GetControlValue route
/// through SetAddress and GetAddress.
/// </summary>
internal sealed class IpAddressEditor : ValueEditorBase
{
	private IContainer components;
	private RadMaskedEditBox ipMaskedEditBox;
	public IpAddressEditor()
	{
		InitializeComponent();
	}
	public string GetAddress()
	{
		// A null Text becomes empty, and every occurrence of a table string is removed before the
		// text is returned or validated.
		return (ipMaskedEditBox.Text ?? string.Empty).Replace(StringTable.bpv(-2109348358), string.Empty);
	}
	public void SetAddress(string value)
	{
		ipMaskedEditBox.Value = value;
	}
	public override void BindControl(MetricDefinition metric, string value)
	{
		SetAddress(value);
	}
	public override string GetControlValue()
	{
		return GetAddress();
	}
	public override bool ValidateControl(out string error)
	{
		error = null;
		// Validation checks the same cleaned string that GetControlValue hands back, so the method
		// returns true exactly when that string passes IsValidIP.
		if (!DataValidation.IsValidIP(GetAddress()))
		{
			error = StringTable.bpv(-2109379315);
		}
		return error == null;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Designer layout: the edit box uses the IP mask with literals kept in Text, and it is
	/// anchored to stretch horizontally with the 246-wide control.
	/// </summary>
	private void InitializeComponent()
	{
		ipMaskedEditBox = new RadMaskedEditBox();
		((ISupportInitialize)ipMaskedEditBox).BeginInit();
		base.SuspendLayout();
		ipMaskedEditBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		ipMaskedEditBox.Location = new Point(16, 3);
		ipMaskedEditBox.MaskType = MaskType.IP;
		ipMaskedEditBox.Name = StringTable.bpv(-2109371037);
		ipMaskedEditBox.Size = new Size(211, 20);
		ipMaskedEditBox.TabIndex = 6;
		ipMaskedEditBox.TabStop = false;
		ipMaskedEditBox.Text = StringTable.bpv(-2109379522);
		ipMaskedEditBox.TextMaskFormat = MaskFormat.IncludeLiterals;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(ipMaskedEditBox);
		base.Name = StringTable.bpv(-2109379489);
		base.Size = new Size(246, 26);
		((ISupportInitialize)ipMaskedEditBox).EndInit();
		base.ResumeLayout(false);
		PerformLayout();
	}
}
internal sealed partial class FreeWaveSerialDeviceView : DeviceViewBuilder<FreeWaveSerialDynDevice>
{
	[Serializable]
	private sealed partial class DelegateCache
	{
		/// <summary>
		/// Shared delegates created lazily: each use site builds its delegate on the first call
		/// through the ?? assignment and reuses it afterwards, all bound to the single Instance.
		/// </summary>
		public static Func<DevicePage, bool> IsSnmpPanelFilter;
		public static Func<DevicePage, bool> IsPanelFilter;
		public static EventHandler PanelVisibleChangedHandler;
		public static Func<DeviceMetric, bool> IsMasterMetricFilter;
		public static Func<DeviceMetric, bool> IsSlaveMetricFilter;
		public static readonly DelegateCache Instance = new DelegateCache();
		public DelegateCache()
		{
		}
	}
	private sealed partial class DeviceFilterState
	{
		/// <summary>
		/// Captured by GetViewsToRender so the view filter compares each view against a role read
		/// once per call.
		/// </summary>
		public bool IsMaster2;
		public DeviceFilterState()
		{
		}
	}
	private sealed partial class DiscoveryPanelState
	{
		/// <summary>
		/// Holds what the discovery button's click handler needs; a new instance is made on each
		/// BuildControls call that finds the discovery page.
		/// </summary>
		public DevicePanel Panel;
		public FreeWaveSerialDeviceView Owner;
		public Func<object> ClickAction;
		public DiscoveryPanelState()
		{
		}
	}
	private sealed partial class DiscoveryState
	{
		/// <summary>
		/// Keeps the discovered devices for the callback passed to RequestAction.
		/// </summary>
		public List<GenericDevice> Devices;
		public DiscoveryState()
		{
		}
	}
	/// <summary>
	/// The second registered name is the same table string used in Initialize and RequestDiscovery,
	/// so all three refer to one discovery action.
	/// </summary>
	public FreeWaveSerialDeviceView()
	{
		CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.bpv(-2109396164));
		base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
		RegisterAction(StringTable.bpv(-2109220862), SleepDevice);
		RegisterAction(StringTable.bpv(-2109220850), DiscoverDevices);
	}
	protected override IEnumerable<DeviceView> GetViewsToRender(List<DeviceView> views)
	{
		DeviceFilterState filterState = new DeviceFilterState();
		filterState.IsMaster2 = GetDevice().IsMaster();
		return views.Where(new Func<DeviceView, bool>(filterState.IsForOwnRole));
	}
	protected override IList<Control> BuildControls()
	{
		IList<Control> list = base.BuildControls();
		// The page picked by IsSnmpPage gets a metric button wired to RequestDiscovery; if no page
		// matches, no button is added.
		DevicePage snmpPage = list.OfType<DevicePage>().FirstOrDefault(DelegateCache.IsSnmpPanelFilter ?? (DelegateCache.IsSnmpPanelFilter = new Func<DevicePage, bool>(DelegateCache.Instance.IsSnmpPage)));
		if (snmpPage != null)
		{
			GetPageBuilder().AddMetricButton(snmpPage, GetDevice().LookupMetric(StringTable.bpv(-2109220738)), StringTable.bpv(-2109220776), 122, new Action(RequestDiscovery), true);
		}
		DevicePage panelPage = list.OfType<DevicePage>().FirstOrDefault(DelegateCache.IsPanelFilter ?? (DelegateCache.IsPanelFilter = new Func<DevicePage, bool>(DelegateCache.Instance.IsDiscoveryPage)));
		if (panelPage != null)
		{
			DiscoveryPanelState panelState = new DiscoveryPanelState();
			panelState.Owner = this;
			// The panel sits at the top-left of a 300-high container, which is added to the page
			// as a 312-wide column.
			panelState.Panel = new DevicePanel();
			panelState.Panel.Top = 0;
			panelState.Panel.Left = 0;
			panelState.Panel.discoveryButton.Click += new EventHandler(panelState.OnDiscoveryClick);
			IMetricContainer container = new IMetricContainer(panelPage);
			container.Height = 300;
			container.VisibleChanged += DelegateCache.PanelVisibleChangedHandler ?? (DelegateCache.PanelVisibleChangedHandler = new EventHandler(DelegateCache.Instance.OnPanelVisibleChanged));
			container.Controls.Add(panelState.Panel);
			panelPage.AddColumnPanel(container, 312, 1, StringTable.bpv(-2109220825), ConnectionOptions.Default);
		}
		return list;
	}
	protected override IEnumerable<DeviceMetric> GetPollMetrics(NavigationState navigation)
	{
		IEnumerable<DeviceMetric> result = base.GetPollMetrics(navigation);
		// Masters poll only metrics passing IsMasterMetric; every other device polls those passing
		// IsRemoteMetric.
		if (GetDevice().IsMaster())
		{
			return result.Where(DelegateCache.IsMasterMetricFilter ?? (DelegateCache.IsMasterMetricFilter = new Func<DeviceMetric, bool>(DelegateCache.Instance.IsMasterMetric)));
		}
		return result.Where(DelegateCache.IsSlaveMetricFilter ?? (DelegateCache.IsSlaveMetricFilter = new Func<DeviceMetric, bool>(DelegateCache.Instance.IsRemoteMetric)));
	}
	public override void Initialize(GenericDevice device)
	{
		base.Initialize(device);
		if (GetDevice().IsRemote())
		{
			GenericDevice genericDevice = GetDevice();
			// Example: a remote device with a remote parent and a non-remote grandparent takes two
			// loads and ends on the grandparent. A parent that cannot be loaded ends the loop with
			// null.
			while (genericDevice.IsRemote())
			{
				IDeviceStorage storage = DeviceStorageFactory.Default;
				DeviceLoadRequest deviceLoadRequest = new DeviceLoadRequest();
				deviceLoadRequest.DeviceId = genericDevice.ParentId;
				deviceLoadRequest.Scope = LoadScope.Device;
				genericDevice = ((DeviceLoadResult<GenericDevice>)storage.Load(deviceLoadRequest))?.Device;
				if (genericDevice == null)
				{
					break;
				}
			}
			// A broken chain, or one that never reaches a non-remote device, throws instead of
			// leaving the connection unset.
			if (genericDevice == null || genericDevice.IsRemote())
			{
				throw new Exception(StringTable.bpv(-2109220687));
			}
			((SnmpDevice)GetDevice()).SetConnectionProperties(((SnmpDevice)(FreeWaveSerialDynDevice)(object)genericDevice).ConnectionProperties);
		}
		else
		{
			// Only non-remote devices get the visible discovery action.
			CreateUIActionWithHandler(StringTable.bpv(-2109220850), null, StringTable.bpv(-2109220776), ActionFlags.Visible, new Action<object>(DiscoverDevices));
		}
	}
	protected override bool ValidateMetrics(IEnumerable<DeviceMetric> metrics, NavigationState navigation)
	{
		// A remote device with interface number -1 fails by throwing before the base checks run.
		if (GetDevice().IsRemote() && GetDevice().GetInterfaceNumber() == -1)
		{
			throw new Exception(StringTable.bpv(-2109220614));
		}
		return base.ValidateMetrics(metrics, navigation);
	}
	private void SleepDevice(object value)
	{
		try
		{
			Controller.PrepareExecution();
			((FreeWaveSerialDynDeviceController)Controller).Sleep((int)value);
			MessageBox.Show(StringTable.bpv(-2109221014), StringTable.bpv(-2109220862), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		catch (Exception ex)
		{
			MessageBoxHelper.ShowMessage(ex.Message);
			AppContext.csg().Error(ex, StringTable.bpv(-2109220943));
		}
		finally
		{
			// Runs on success and on failure, so each PrepareExecution is paired with cleanup.
			Controller.CleanupExecution();
		}
	}
	private void DiscoverDevices(object value)
	{
		try
		{
			Controller.PrepareExecution();
			RunDiscovery();
			MessageBox.Show(StringTable.bpv(-2109220955), StringTable.bpv(-2109220850), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		catch (Exception ex)
		{
			MessageBoxHelper.ShowMessage(ex.Message);
			AppContext.csg().Error(ex, StringTable.bpv(-2109220978));
		}
		finally
		{
			Controller.CleanupExecution();
		}
	}
	private void RunDiscovery()
	{
		DiscoveryState state = new DiscoveryState();
		FreeWaveSerialDynDeviceController freeWaveSerialDynDeviceController = (FreeWaveSerialDynDeviceController)Controller;
		// ToList reads the whole discovery result here, while DiscoverDevices still holds the
		// controller prepared.
		state.Devices = FreeWaveSerialHelper.Discovery(freeWaveSerialDynDeviceController.Connection, DeviceName).ToList();
		RequestAction(StringTable.bpv(-2109395913), state.GetDevices);
	}
	private void RequestDiscovery()
	{
		// Requests the discovery action by the name registered in the constructor, passing no
		// value.
		RequestAction(StringTable.bpv(-2109220850), null);
	}
}
