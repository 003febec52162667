/*
 * Serves a fixed set of Orbit metrics over SSH instead of SNMP and leaves every other metric to
 * the dynamic SNMP base. Each SSH metric name maps to a path constant. That constant is turned
 * into a command by `OrbitRadioHelper`, and the command output is parsed back into a value. One
 * SSH client is opened lazily on the first SSH-backed read and reused for later reads.
 * `CleanupExecution` closes it and clears it, so the next execution opens a new one. A failed
 * connect is only logged, and reads then return a fixed failure message.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using Renci.SshNet;
using System;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class GEOrbitDynDeviceController : DynamicSnmpDeviceController<GEOrbitDynamicDevice>
    {
        /// <summary>
        /// Stays `null` until the first SSH-backed metric is read, and is set back to `null` when
        /// closed so that the next read reconnects.
        /// </summary>
        private SshClient m_sshConnection;

        public GEOrbitDynDeviceController(GEOrbitDynamicDevice device) : base(device)
        {
        }

        public override void CleanupExecution()
        {
            // Runs base cleanup first, then drops the SSH client.
            base.CleanupExecution();
            CloseSshConnection();
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // Each of these ten metric names is answered through SSH; any other name falls through
            // to the base controller.
            if (metric.Name == DeviceMetricNames.GEOrbitSerialNumber)
            {
                return SendSshCommand(OID.GEOrbitSerialPath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitDescription)
            {
                return SendSshCommand(OID.GEOrbitDescriptionPath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitSoftwarePartNumber)
            {
                return SendSshCommand(OID.GEOrbitSoftwarePartNumberPath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitMode)
            {
                return SendSshCommand(OID.GEOrbitModePath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitTxFrequency)
            {
                return SendSshCommand(OID.GEOrbitTxFrequencyPath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitRXFrequency)
            {
                return SendSshCommand(OID.GEOrbitRxFrequencyPath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitRoute)
            {
                return SendSshCommand(OID.GEOrbitRoutePath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitDHCPRange)
            {
                return SendSshCommand(OID.GEOrbitDHCPRangePath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitWanIp)
            {
                return SendSshCommand(OID.GEOrbitWanIpPath);
            }
            if (metric.Name == DeviceMetricNames.GEOrbitLanIp)
            {
                return SendSshCommand(OID.GEOrbitLanIpPath);
            }
            return base.ReadCustomMetric(metric);
        }

        private void CloseSshConnection()
        {
            if (m_sshConnection != null)
            {
                // Clears the field before disconnecting, so the controller never reuses this
                // client even if `Disconnect` throws; that exception is swallowed.
                SshClient tmpSsh = m_sshConnection;
                m_sshConnection = null;
                try
                {
                    if (tmpSsh.IsConnected)
                    {
                        tmpSsh.Disconnect();
                    }
                }
                catch
                {
                }
            }
        }

        private void OpenSshConnection()
        {
            // If `Connect` throws, the unconnected client stays in the field. Later reads in the
            // same execution therefore skip reopening and return the failure message until cleanup
            // clears it.
            m_sshConnection = SshConnectionBuilder.CreateSshClient(SshConnectionBuilder.Build(Device));
            try
            {
                m_sshConnection.Connect();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex, "Error opening SSH connection");
            }
        }

        private string SendSshCommand(string oid)
        {
            if (m_sshConnection == null)
            {
                OpenSshConnection();
            }
            // Returns a readable message instead of `null` when no connection could be made.
            if(!m_sshConnection.IsConnected)
            {
                return "Unable to retrieve metric";
            }
            return SendSshCommand(m_sshConnection, oid);
        }

        private string SendSshCommand(SshClient sshClient, string oid)
        {
            // A `null` or disconnected client yields `null`.
            if(sshClient == null || !sshClient.IsConnected)
            {
                return null;
            }
            // Every path constant is passed through the same show-interface-IP-address command
            // builder and response parser.
            string commandResponse = sshClient.CreateCommand(OrbitRadioHelper.BuildShowInterfaceIpAddressCommand(oid)).Execute();
            return OrbitRadioHelper.ParseShowInterfaceIpAddressResponse(commandResponse);
        }
        
    }
}
