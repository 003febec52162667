/*
 * Holds one port's values as a plain class of settable string properties with no logic. Every
 * value, counters and speeds included, is kept as text and stays null until it is set.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Reason
{
    public class ReasonIfEntry
    {
        public string IfIndex { get; set; }
        public string IfDescr { get; set; }
        public string IfSpeed { get; set; }
        public string IfPhysAddress { get; set; }
        public string IfAdminStatus { get; set; }
        public string IfOperStatus { get; set; }
        public string IfInOctets { get; set; }
        public string IfInErrors { get; set; }
        public string IfOutOctets { get; set; }
        public string IfOutErrors { get; set; }
        /// <summary>
        /// PortLink through PortSpeed match the status table's display names, and PortStatus
        /// through PortRestartSetting match the configuration table's. The "(Config)" suffix
        /// becomes a repeated word, as in PortConfigConfig.
        /// </summary>
        public string PortLink { get; set; }
        public string PortConfig { get; set; }
        public string PortType { get; set; }
        public string PortSpeed { get; set; }
        public string PortStatus { get; set; }
        public string PortSpeedConfig { get; set; }
        public string PortMedia { get; set; }
        public string PortConfigConfig { get; set; }
        public string PortFlowMode { get; set; }
        public string PortMtu { get; set; }
        public string PortRestartSetting { get; set; }
    }
}
