namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// The radio families the settings form switches on and off beside those in DefaultSettings.cs;
    /// each is disabled by default.
    /// </summary>
    public partial class DefaultSettings
    {
        /// <summary>
        /// Initialised here so a group is not null before any value is set; Enabled starts false,
        /// as for any bool.
        /// </summary>
        [PropertyGroup]
        public RedLionSettings RedLion { get; set; } = new RedLionSettings();

        [PropertyGroup]
        public PhoenixSettings Phoenix { get; set; } = new PhoenixSettings();

        [PropertyGroup]
        public SikluSettings Siklu { get; set; } = new SikluSettings();

        [PropertyGroup]
        public EltekSettings Eltek { get; set; } = new EltekSettings();

        [PropertyGroup]
        public KineticsSettings Kinetics { get; set; } = new KineticsSettings();

        public class RedLionSettings
        {
            /// <summary>
            /// Every group names its flag Enabled, so the source key carries the family name to
            /// keep the five keys apart.
            /// </summary>
            [PropertySource("RedLionEnabled")]
            public bool Enabled { get; set; }
        }

        public class PhoenixSettings
        {
            [PropertySource("PhoenixEnabled")]
            public bool Enabled { get; set; }
        }

        public class SikluSettings
        {
            [PropertySource("SikluEnabled")]
            public bool Enabled { get; set; }
        }

        public class EltekSettings
        {
            [PropertySource("EltekEnabled")]
            public bool Enabled { get; set; }
        }

        public class KineticsSettings
        {
            [PropertySource("KineticsEnabled")]
            public bool Enabled { get; set; }
        }
    }
}
