using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.Entities;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib;
using JALVATRA.RadioTools.Common.Entities;
using JALVATRA.RadioTools.Devices.BandProxy;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices
{
    public partial class BaseSnmp : IDisposable
    {
    }
}
