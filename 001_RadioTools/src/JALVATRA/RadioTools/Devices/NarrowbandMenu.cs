/*
 * Single-letter keystrokes for driving a narrowband radio's text menu, grouped by menu page in
 * nested classes. The same letter means different items on different pages, for example "A"
 * appears under ConfigManagement, Main, RestoreConfig and Tools, so a sender must know which page
 * is showing.
 */
namespace JALVATRA.RadioTools.Devices
{
    public static class NarrowbandMenu
    {
        public static class Commands
        {
            /// <summary>
            /// These two keys sit outside any page group.
            /// </summary>
            public const string EnterMenu = "G";
            public const string QuitMenu = "Q";

            public static class ConfigManagement
            {
                public const string RestoreConfig = "A";
            }

            public static class Main
            {
                public const string Start = "A";
                public const string Tools = "H";
            }

            public static class RestoreConfig
            {
                public const string ToFactoryDefaults = "A";
            }

            public static class Tools
            {
                public const string ConfigManagement = "A";
            }
        }
    }
}
