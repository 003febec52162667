/*
 * Holds configuration values for devices as plain properties. At present the only nested setting
 * group is the Ethernet relay/input unit, reached through EthRi. Every property is a direct
 * get/set over its backing field, so nothing is validated, copied or derived, and callers read
 * back exactly what they stored.
 */
namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Device config for all devices
    /// </summary>
    public class DeviceConfig
    {
        /// <summary>
        /// Null until EthRi is assigned, because the constructor does not create an EthRIConfig.
        /// Callers must check for null or set one before reading its members.
        /// </summary>
        private EthRIConfig _ethRI;
        public DeviceConfig()
        {
        }

        public EthRIConfig EthRi
        {
            get
            {
                return _ethRI;
            }
            set
            {
                _ethRI = value;
            }
        }

        /// <summary>
        /// Settings for one Ethernet relay/input unit: an installed flag, the network endpoint,
        /// display text for three relays and three inputs, and the last values seen for each group.
        /// </summary>
        public class EthRIConfig
        {
            // ethernet relay input unit

            private bool _installed;
            private string _ipAddress;
            private int _port;
            private string _relay0Text;
            private string _relay1Text;
            private string _relay2Text;

            private string _input0Text;
            private string _input1Text;
            private string _input2Text;

            private int _relayLastValues;
            private int _inputLastValues;

            public EthRIConfig()
            {
            }

            /// <summary>
            /// Defaults to false, since the constructor assigns nothing.
            /// </summary>
            public bool Installed
            {
                get
                {
                    return _installed;
                }
                set
                {
                    _installed = value;
                }
            }

            /// <summary>
            /// Stored as given: the address text is not parsed or checked here, and it stays null
            /// until set.
            /// </summary>
            public string IpAddress
            {
                get
                {
                    return _ipAddress;
                }
                set
                {
                    _ipAddress = value;
                }
            }

            /// <summary>
            /// Defaults to 0 and accepts any int, including values outside the TCP/UDP port range.
            /// </summary>
            public int Port
            {
                get
                {
                    return _port;
                }
                set
                {
                    _port = value;
                }
            }

            /// <summary>
            /// Relay and input labels are numbered 0 to 2, giving three of each. Each is null until
            /// assigned.
            /// </summary>
            public string Relay0Text
            {
                get
                {
                    return _relay0Text;
                }
                set
                {
                    _relay0Text = value;
                }
            }

            public string Relay1Text
            {
                get
                {
                    return _relay1Text;
                }
                set
                {
                    _relay1Text = value;
                }
            }

            public string Relay2Text
            {
                get
                {
                    return _relay2Text;
                }
                set
                {
                    _relay2Text = value;
                }
            }

            public string Input0Text
            {
                get
                {
                    return _input0Text;
                }
                set
                {
                    _input0Text = value;
                }
            }

            public string Input1Text
            {
                get
                {
                    return _input1Text;
                }
                set
                {
                    _input1Text = value;
                }
            }

            public string Input2Text
            {
                get
                {
                    return _input2Text;
                }
                set
                {
                    _input2Text = value;
                }
            }

            /// <summary>
            /// Holds a single int for the whole group rather than one value per relay or input.
            /// This class does not define how the three channels map onto it, and it starts at 0.
            /// </summary>
            public int RelayLastValues
            {
                get
                {
                    return _relayLastValues;
                }
                set
                {
                    _relayLastValues = value;
                }
            }

            public int InputLastValues
            {
                get
                {
                    return _inputLastValues;
                }
                set
                {
                    _inputLastValues = value;
                }
            }

        }
    }
}
