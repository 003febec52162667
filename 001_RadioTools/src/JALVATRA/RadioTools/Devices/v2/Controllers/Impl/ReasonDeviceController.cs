/*
 * Reads Reason device metrics over SNMP through Connection. The Interfaces metric is answered by
 * assembling a per-interface table column by column and serialising it. CPU temperature comes from
 * three sensor objects, scaled by a divisor looked up by sensor type and then by a power of ten.
 * ClearStatistics writes 1 to a per-interface object, unmatched metrics go to the base class, and
 * the TFTP and config-transfer operations throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Objects.Reason;
using JALVATRA.RadioTools.Constants;
using Lextm.SharpSnmpLib;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class ReasonDeviceController : LanExtDeviceController<ReasonDevice>
    {
        public ReasonDeviceController(ReasonDevice device)
            : base(device)
        {
        }

        #region Unsupported Methods

        public override bool SetTFTPServer(string tftpIpAddress)
        {
            throw new NotSupportedException();
        }

        public override bool SetTFTPTargetFileName(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool SendDownloadConfigRequest()
        {
            throw new NotSupportedException();
        }

        public override bool SendUploadConfigRequest()
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// The index is appended unchecked as the last OID arc, so "3" targets ...18.2.3. The
        /// result is whatever Connection.Set reports.
        /// </summary>
        public bool ClearStatistics(string interfaceIndex)
        {
            string oid = "1.3.6.1.4.1.27594.13.1.1.18.2." + interfaceIndex;
            return Connection.Set(oid, new Integer32(1), false);
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            if (metric == ReasonDevice.Metrics.Configuration.Interfaces)
            {
                var table = GetReasonIfTable();
                // A null table reports the NA message instead of throwing.
                return table?.Serialize() ?? Constants.Messages.NA;
            }

            if (metric == ReasonDevice.Metrics.Performance.CpuTemperature)
            {
                var snmpValue = GetCpuTemperature();
                // double.MinValue is the sentinel for an unknown sensor type. Otherwise the value
                // is formatted to two decimals with the current culture, so 42.5 becomes "42.50".
                return snmpValue == double.MinValue ? Constants.Messages.NA : snmpValue.ToString("0.00");
            }

            return base.ReadCustomMetric(metric);
        }

        private double GetCpuTemperature()
        {
            // Each cast assumes the agent returns Integer32, and any other SNMP type throws
            // InvalidCastException.
            var id = (Integer32)Connection.Get("1.3.6.1.2.1.99.1.1.1.1.1");
            var exponent = ((Integer32) Connection.Get("1.3.6.1.2.1.99.1.1.1.2.1")).ToInt32();
            var value = ((Integer32) Connection.Get("1.3.6.1.2.1.99.1.1.1.4.1")).ToInt32();
            var tuple = SnmpHelper.GetSensorScaleValue(id.ToInt32());

            // Sensor type not found, report error.
            if (tuple == null)
            {
                // Used as the sentinel that ReadCustomMetric turns into the NA message.
                return double.MinValue;
            }

            // Double division, so a zero divisor yields infinity or NaN instead of an exception.
            // Worked example: value 4250 with divisor 10 gives 425.0, and exponent 1 then gives
            // 42.5; an exponent of zero or below leaves the value unscaled.
            var temperature = (double) value/tuple.Item2;
            if (exponent > 0)
            {
                temperature = temperature/Math.Pow(10, exponent);
            }

            return temperature;
        }

        private ReasonIfTable GetReasonIfTable()
        {
            // Every column read fills one property on shared entries in this dictionary, so the
            // columns must all be read before the table is built.
            var reasonIfEntries = new Dictionary<string, ReasonIfEntry>();
            // Each column goes to the entry field its values are (the mapper, where one is given,
            // tells the port setting).
            ReadTableColumn(Constants.OID.ReasonIfDescr, null, e => () => e.IfDescr, reasonIfEntries);
            // Logged after each column, so the last message shows the last column that completed
            // if a later read throws.
            __logger.Info("===> ReasonIfDescr");
            ReadTableColumn(Constants.OID.ReasonIfHighSpeed, null, e => () => e.IfSpeed, reasonIfEntries);
            __logger.Info("===> ReasonIfHighSpeed");
            ReadTableColumn(Constants.OID.ReasonIfMtu, null, e => () => e.PortMtu, reasonIfEntries);
            __logger.Info("===> ReasonIfMtu");
            ReadTableColumn(Constants.OID.ReasonIfInBroadcastPkts, new TableReadOptions(), e => () => e.PortSpeed, reasonIfEntries);
            __logger.Info("===> ReasonIfInBroadcastPkts");
            ReadTableColumn(Constants.OID.ReasonIfInDiscards, new TableReadOptions(), e => () => e.PortSpeedConfig, reasonIfEntries);
            __logger.Info("===> ReasonIfInDiscards");
            ReadTableColumn(Constants.OID.ReasonIfInErrors, null, e => () => e.IfInErrors, reasonIfEntries);
            __logger.Info("===> ReasonIfInErrors");
            ReadTableColumn(Constants.OID.ReasonIfInMulticastPkts, null, e => () => e.PortStatus, reasonIfEntries);
            __logger.Info("===> ReasonIfInMulticastPkts");
            ReadTableColumn(Constants.OID.ReasonIfInOctets, null, e => () => e.IfInOctets, reasonIfEntries);
            __logger.Info("===> ReasonIfInOctets");
            ReadTableColumn(Constants.OID.ReasonIfInUnknownProtos, null, e => () => e.IfPhysAddress, reasonIfEntries);
            __logger.Info("===> ReasonIfInUnknownProtos");
            ReadTableColumn(Constants.OID.ReasonIfInUcastPkts, new BooleanValueMapper(), e => () => e.PortLink, reasonIfEntries);
            __logger.Info("===> ReasonIfInUcastPkts");
            ReadTableColumn(Constants.OID.ReasonIfLastChange, new PrimaryKeyMapper(), e => () => e.PortConfig, reasonIfEntries);
            __logger.Info("===> ReasonIfLastChange");
            ReadTableColumn(Constants.OID.ReasonIfName, new TwoEntryNameMapper(), e => () => e.PortType, reasonIfEntries);
            __logger.Info("===> ReasonIfName");
            ReadTableColumn(Constants.OID.ReasonIfNumber, null, e => () => e.IfIndex, reasonIfEntries);
            __logger.Info("===> ReasonIfNumber");
            ReadTableColumn(Constants.OID.ReasonIfOperDirection, new ShortCodeMapper2(), e => () => e.PortFlowMode, reasonIfEntries);
            __logger.Info("===> ReasonIfOperDirection");
            ReadTableColumn(Constants.OID.ReasonIfOperStatus, null, e => () => e.IfOperStatus, reasonIfEntries);
            __logger.Info("===> ReasonIfOperStatus");
            ReadTableColumn(Constants.OID.ReasonIfOutBroadcastPkts, null, e => () => e.IfAdminStatus, reasonIfEntries);
            __logger.Info("===> ReasonIfOutBroadcastPkts");
            ReadTableColumn(Constants.OID.ReasonIfOutDiscards, new PrimaryKeyMapper(), e => () => e.PortConfigConfig, reasonIfEntries);
            __logger.Info("===> ReasonIfOutDiscards");
            ReadTableColumn(Constants.OID.ReasonIfOutErrors, null, e => () => e.IfOutErrors, reasonIfEntries);
            __logger.Info("===> ReasonIfOutErrors");
            ReadTableColumn(Constants.OID.ReasonIfOutMulticastPkts, null, e => () => e.PortMedia, reasonIfEntries);
            __logger.Info("===> ReasonIfOutMulticastPkts");
            // The last column has no progress log line after it.
            ReadTableColumn(Constants.OID.ReasonIfOutOctets, new RestartSettingMapper(), e => () => e.PortRestartSetting, reasonIfEntries);

            // Row order follows the dictionary's enumeration, not any SNMP index ordering.
            return new ReasonIfTable(reasonIfEntries.Select(kvp => kvp.Value).ToList());
        }
    }
}
