using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2.Impl;

#pragma warning disable 1591
#pragma warning disable 0419
#pragma warning disable 1587
#pragma warning disable 0168
#pragma warning disable 0414

using Brainboxes.IO.Protocols;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// All behaviour comes from LanExtDeviceController, with nothing specific to this device.
    /// </summary>
    public class TD220DeviceController : LanExtDeviceController<TD220Device>
    {
        public TD220DeviceController(TD220Device device)
            : base(device)
        {
        }

        // The configuration server objects of the GE MDS radios: server address, file name, and
        // the transfer request (3 downloads, 2 uploads).
        public override bool SetTFTPServer(string tftpIpAddress)
        {
            return Connection.Set(OID.ConfigServerAddressPath, new Lextm.SharpSnmpLib.IP(tftpIpAddress), true);
        }

        public override bool SetTFTPTargetFileName(string filename)
        {
            return Connection.Set(OID.ConfigServerFileNamePath, new Lextm.SharpSnmpLib.OctetString(filename), true);
        }

        public override bool SendDownloadConfigRequest()
        {
            return Connection.Set(OID.ConfigServerControlPath, new Lextm.SharpSnmpLib.Integer32(3), false);
        }

        public override bool SendUploadConfigRequest()
        {
            return Connection.Set(OID.ConfigServerControlPath, new Lextm.SharpSnmpLib.Integer32(2), false);
        }
    }
}
