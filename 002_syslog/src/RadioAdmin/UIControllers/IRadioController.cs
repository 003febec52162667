/*
 * Contract a UI uses to drive one radio device. Initialize binds it to a GenericDevice. It exposes
 * identity strings and feature flags, supplies display controls and UI actions, refreshes and
 * polls, and checks, edits and writes metrics. It also creates a backup string and restores from
 * one, runs named actions and tests the connection. It inherits disposal, action listening and
 * cancellation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Navigation;
using NLog;

namespace RadioAdmin.UIControllers
{
    public interface IRadioController : IDisposable, IActionListener, ICancellable
    {
        string DeviceVendor { get; }
        string DeviceName { get; }
        string DeviceModel { get; }
        string DeviceModelPrecise { get; }
        string DeviceSerialNumber { get; }
        GenericDevice GetDeviceInstance();
        RadioFeature RadioFeatures { get; }

        void Initialize(GenericDevice device);
        IList<Control> GetDisplayControls();

        IList<ActionItem> GetUIActions();
        void Refresh(RefreshContext refreshMode);
        bool Poll(NavigationState pollOptions);
        bool IsWriteable(DeviceMetric metric);
        IWriteableMetricSettings GetRefinedWriteableMetricSettings(DeviceMetric metric);
        string EditMetric(DeviceMetric metric, out bool broadcastRequested);
        bool WriteMetricValue(DeviceMetric metric, string value, WriteMetricSettings settings);
        string CreateDeviceBackup();
        bool RestoreFromDeviceBackup(string rawBackup);
        void ExecuteDeviceAction(string actionName, object userData);
        bool TestConnection(out string message);
    }
}
