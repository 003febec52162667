using System;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Views;

/// <summary>
/// The FreeWave serial radio's view (FreeWaveSerialDeviceView.Views.cs holds the rest): a master and a
/// remote unit see the views and metrics of their role, and a master's discovery page starts the
/// discovery of its remotes.
/// </summary>
internal sealed partial class FreeWaveSerialDeviceView
{
    private const string MasterRole = "Master";
    private const string RemoteRole = "Remote";

    private static bool IsForRole(string name, bool isMaster)
    {
        return (name ?? string.Empty).IndexOf(isMaster ? RemoteRole : MasterRole, StringComparison.OrdinalIgnoreCase) < 0;
    }

    private sealed partial class DelegateCache
    {
        /// <summary>
        /// The page with the unit's SNMP settings, beside which the discovery button stands.
        /// </summary>
        public bool IsSnmpPage(DevicePage page)
        {
            return page.Name == "SNMP";
        }

        /// <summary>
        /// The page that gets the discovery panel.
        /// </summary>
        public bool IsDiscoveryPage(DevicePage page)
        {
            return page.Name == "Discovery";
        }

        /// <summary>
        /// The discovery panel's page lays out again when the panel is shown or hidden.
        /// </summary>
        public void OnPanelVisibleChanged(object sender, EventArgs e)
        {
            ((Control)sender).Parent?.PerformLayout();
        }

        public bool IsMasterMetric(DeviceMetric metric)
        {
            return IsForRole(GenericDevice.GetMetricMetadata(metric)?.GroupName, true);
        }

        public bool IsRemoteMetric(DeviceMetric metric)
        {
            return IsForRole(GenericDevice.GetMetricMetadata(metric)?.GroupName, false);
        }
    }

    private sealed partial class DeviceFilterState
    {
        /// <summary>
        /// A view named for the other role is left out.
        /// </summary>
        public bool IsForOwnRole(DeviceView view)
        {
            return IsForRole(view.Title, IsMaster2);
        }
    }

    private sealed partial class DiscoveryPanelState
    {
        public void OnDiscoveryClick(object sender, EventArgs e)
        {
            Owner.RequestDiscovery();
        }
    }

    private sealed partial class DiscoveryState
    {
        /// <summary>
        /// The units the discovery found.
        /// </summary>
        public object GetDevices()
        {
            return Devices;
        }
    }
}
