// Namespaces DeviceSettingsForm imports; none of the types it uses is in them.
namespace JALVATRA.RadioTools.Data.Models { }
namespace JALVATRA.RadioTools.Utilities.Connections { }
namespace JALVATRA.RadioTools.Utilities.DeviceTypes { }
