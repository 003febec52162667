/*
 * Turns raw device values into readable text: numeric mode codes and eight-digit hexadecimal
 * addresses become strings, SNMP interface names are filtered, file-transfer and interface
 * commands are assembled, and command output is scraped for an address or for firmware versions.
 * ParseProductionConfiguration picks one of five decoders from the input's prefix. Each decoder
 * requires exactly 21 characters, matches a pattern taken from StringTable and maps every named
 * group's code to a label. Four decoders draw their labels from the nested static tables through
 * LookupLabel, while the "EEO" decoder tests codes in inline if-chains. Nothing here writes to the
 * tables after type initialization.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using JALVATRA.Core;

namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// Every member is static, and the only shared state is the label tables, which are only ever
    /// read. The methods therefore keep nothing between calls and can be used independently and in
    /// any order.
    /// </summary>
    public static class OrbitRadioHelper
    {
        /// <summary>
        /// Outer keys are section names that the "EE6" decoder also uses as regex group names. Each
        /// inner dictionary maps a code captured by that group to its label. Only
        /// ParseProductionStringPrimary reads this table, and it reads each of its fourteen
        /// sections once. Sections are separate dictionary instances, so an entry repeated across
        /// sections has to be edited in each place to keep them alike; the four entries shared by
        /// the ninth and tenth sections are an example.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> FirmwareLabelsV1 =
            new Dictionary<string, Dictionary<string, string>>
            {
                {
                    StringTable.ToOid(199460524),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199460512), StringTable.ToOid(199460507)}
                    }
                },
                {
                    StringTable.ToOid(199460482),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477451), StringTable.ToOid(199460588)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199460572)}
                    }
                },
                {
                    StringTable.ToOid(199460552),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477205), StringTable.ToOid(199460412)}
                    }
                },
                {
                    StringTable.ToOid(199460395),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199460382), StringTable.ToOid(199477041)}
                    }
                },
                {
                    StringTable.ToOid(199460369),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199460352)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199460458)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199460435)}
                    }
                },
                {
                    StringTable.ToOid(199459250),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477300), StringTable.ToOid(199459232)}
                    }
                },
                {
                    StringTable.ToOid(199459217),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459204)}
                    }
                },
                {
                    StringTable.ToOid(199459305),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)},
                        {StringTable.ToOid(199483631), StringTable.ToOid(199459292)},
                        {StringTable.ToOid(199484702), StringTable.ToOid(199459286)},
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459275)}
                    }
                },
                {
                    StringTable.ToOid(199459130),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199459113)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459097)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199459081)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199459195)}
                    }
                },
                {
                    StringTable.ToOid(199459177),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199490509)},
                        {StringTable.ToOid(199489698), StringTable.ToOid(199459113)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459097)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199459081)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199459195)}
                    }
                },
                {
                    StringTable.ToOid(199459164),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459151)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199459007)},
                        {StringTable.ToOid(199477205), StringTable.ToOid(199458991)},
                        {StringTable.ToOid(199458978), StringTable.ToOid(199458970)},
                        {StringTable.ToOid(199477292), StringTable.ToOid(199458953)},
                        {StringTable.ToOid(199484717), StringTable.ToOid(199459065)},
                        {StringTable.ToOid(199459049), StringTable.ToOid(199459041)},
                        {StringTable.ToOid(199459028), StringTable.ToOid(199459020)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199458878)}
                    }
                },
                {
                    StringTable.ToOid(199458854),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199483897), StringTable.ToOid(199458837)},
                        {StringTable.ToOid(199478249), StringTable.ToOid(199458822)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199458933)}
                    }
                },
                {
                    StringTable.ToOid(199458923),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478249), StringTable.ToOid(199458911)}
                    }
                },
                {
                    StringTable.ToOid(199458902),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199458884)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199459750)}
                    }
                }
            };

        private static readonly Dictionary<string, Dictionary<string, string>> FirmwareLabelsV2 =
            new Dictionary<string, Dictionary<string, string>>
            {
                {
                    StringTable.ToOid(199460524),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199459717), StringTable.ToOid(199459836)},
                        {StringTable.ToOid(199459808), StringTable.ToOid(199459803)},
                        {StringTable.ToOid(199459645), StringTable.ToOid(199459636)},
                        {StringTable.ToOid(199459608), StringTable.ToOid(199459603)},
                        {StringTable.ToOid(199459692), StringTable.ToOid(199459687)},
                        {StringTable.ToOid(199459665), StringTable.ToOid(199459656)},
                        {StringTable.ToOid(199459495), StringTable.ToOid(199459486)},
                        {StringTable.ToOid(199459464), StringTable.ToOid(199459459)},
                        {StringTable.ToOid(199459562), StringTable.ToOid(199459549)},
                        {StringTable.ToOid(199459524), StringTable.ToOid(199459391)},
                        {StringTable.ToOid(199459364), StringTable.ToOid(199459359)},
                        {StringTable.ToOid(199459449), StringTable.ToOid(199459440)},
                        {StringTable.ToOid(199459410), StringTable.ToOid(199459397)}
                    }
                },
                {
                    StringTable.ToOid(199460482),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477451), StringTable.ToOid(199460588)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199460572)}
                    }
                },
                {
                    StringTable.ToOid(199460552),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478937), StringTable.ToOid(199462310)}
                    }
                },
                {
                    StringTable.ToOid(199462287),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199460382), StringTable.ToOid(199462396)},
                        {StringTable.ToOid(199462366), StringTable.ToOid(199462353)},
                        {StringTable.ToOid(199462184), StringTable.ToOid(199462179)},
                        {StringTable.ToOid(199462262), StringTable.ToOid(199462249)},
                        {StringTable.ToOid(199459717), StringTable.ToOid(199462076)},
                        {StringTable.ToOid(199462029), StringTable.ToOid(199462020)},
                        {StringTable.ToOid(199459808), StringTable.ToOid(199462101)},
                        {StringTable.ToOid(199461924), StringTable.ToOid(199461919)},
                        {StringTable.ToOid(199459562), StringTable.ToOid(199461998)},
                        {StringTable.ToOid(199462841), StringTable.ToOid(199462832)},
                        {StringTable.ToOid(199462787), StringTable.ToOid(199462906)},
                        {StringTable.ToOid(199462861), StringTable.ToOid(199462852)},
                        {StringTable.ToOid(199462684), StringTable.ToOid(199462679)},
                        {StringTable.ToOid(199459692), StringTable.ToOid(199462765)},
                        {StringTable.ToOid(199459665), StringTable.ToOid(199462728)},
                        {StringTable.ToOid(199459495), StringTable.ToOid(199462566)},
                        {StringTable.ToOid(199462653), StringTable.ToOid(199462644)},
                        {StringTable.ToOid(199462610), StringTable.ToOid(199462597)},
                        {StringTable.ToOid(199462432), StringTable.ToOid(199462427)},
                        {StringTable.ToOid(199462513), StringTable.ToOid(199462504)},
                        {StringTable.ToOid(199462471), StringTable.ToOid(199461310)},
                        {StringTable.ToOid(199461268), StringTable.ToOid(199461263)},
                        {StringTable.ToOid(199461354), StringTable.ToOid(199461341)}
                    }
                },
                {
                    StringTable.ToOid(199460369),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199461183)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199461162)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199461137)}
                    }
                },
                {
                    StringTable.ToOid(199459250),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477300), StringTable.ToOid(199459232)}
                    }
                },
                {
                    StringTable.ToOid(199459217),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459204)}
                    }
                },
                {
                    StringTable.ToOid(199459305),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)},
                        {StringTable.ToOid(199483631), StringTable.ToOid(199459292)},
                        {StringTable.ToOid(199484702), StringTable.ToOid(199459286)},
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459275)}
                    }
                },
                {
                    StringTable.ToOid(199459130),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199459113)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459097)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199459081)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199459195)}
                    }
                },
                {
                    StringTable.ToOid(199459177),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199490509)},
                        {StringTable.ToOid(199489698), StringTable.ToOid(199459113)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459097)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199459081)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199459195)}
                    }
                },
                {
                    StringTable.ToOid(199459164),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459151)},
                        {StringTable.ToOid(199459049), StringTable.ToOid(199461237)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199461224)},
                        {StringTable.ToOid(199477205), StringTable.ToOid(199461214)},
                        {StringTable.ToOid(199461197), StringTable.ToOid(199461189)},
                        {StringTable.ToOid(199458978), StringTable.ToOid(199458970)},
                        {StringTable.ToOid(199477292), StringTable.ToOid(199461045)},
                        {StringTable.ToOid(199484717), StringTable.ToOid(199459065)},
                        {StringTable.ToOid(199459028), StringTable.ToOid(199459020)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199458878)}
                    }
                },
                {
                    StringTable.ToOid(199458854),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478249), StringTable.ToOid(199458822)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199458933)}
                    }
                },
                {
                    StringTable.ToOid(199458923),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477300), StringTable.ToOid(199461031)}
                    }
                },
                {
                    StringTable.ToOid(199458902),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199458884)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199459750)}
                    }
                }
            };

        /// <summary>
        /// Table used by the "HSV" and "EEU" decoders. Adding a code here changes the output of
        /// both at once.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> ProductionLabels =
            new Dictionary<string, Dictionary<string, string>>
            {
                {
                    StringTable.ToOid(199460524),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199461012), StringTable.ToOid(199461007)},
                        {StringTable.ToOid(199461094), StringTable.ToOid(199461081)},
                        {StringTable.ToOid(199460912), StringTable.ToOid(199460907)},
                        {StringTable.ToOid(199462684), StringTable.ToOid(199460980)},
                        {StringTable.ToOid(199459665), StringTable.ToOid(199460934)},
                        {StringTable.ToOid(199462653), StringTable.ToOid(199461776)},
                        {StringTable.ToOid(199461852), StringTable.ToOid(199461847)},
                        {StringTable.ToOid(199459717), StringTable.ToOid(199461663)},
                        {StringTable.ToOid(199461737), StringTable.ToOid(199461728)}
                    }
                },
                {
                    StringTable.ToOid(199460482),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477451), StringTable.ToOid(199460588)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199460572)}
                    }
                },
                {
                    StringTable.ToOid(199460552),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478937), StringTable.ToOid(199462310)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199461552)}
                    }
                },
                {
                    StringTable.ToOid(199462287),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199460382), StringTable.ToOid(199462396)},
                        {StringTable.ToOid(199462366), StringTable.ToOid(199462353)},
                        {StringTable.ToOid(199462184), StringTable.ToOid(199462179)},
                        {StringTable.ToOid(199462262), StringTable.ToOid(199462249)},
                        {StringTable.ToOid(199459717), StringTable.ToOid(199462076)},
                        {StringTable.ToOid(199462029), StringTable.ToOid(199462020)},
                        {StringTable.ToOid(199459808), StringTable.ToOid(199462101)},
                        {StringTable.ToOid(199461924), StringTable.ToOid(199461919)},
                        {StringTable.ToOid(199459562), StringTable.ToOid(199461998)},
                        {StringTable.ToOid(199462841), StringTable.ToOid(199462832)},
                        {StringTable.ToOid(199462787), StringTable.ToOid(199462906)},
                        {StringTable.ToOid(199462861), StringTable.ToOid(199462852)},
                        {StringTable.ToOid(199490058), StringTable.ToOid(199461529)},
                        {StringTable.ToOid(199490160), StringTable.ToOid(199461618)},
                        {StringTable.ToOid(199461572), StringTable.ToOid(199461439)},
                        {StringTable.ToOid(199461398), StringTable.ToOid(199461385)},
                        {StringTable.ToOid(199461472), StringTable.ToOid(199461467)},
                        {StringTable.ToOid(199461012), StringTable.ToOid(199464371)},
                        {StringTable.ToOid(199464328), StringTable.ToOid(199464323)},
                        {StringTable.ToOid(199464411), StringTable.ToOid(199464402)},
                        {StringTable.ToOid(199464235), StringTable.ToOid(199464226)},
                        {StringTable.ToOid(199464314), StringTable.ToOid(199464301)},
                        {StringTable.ToOid(199462684), StringTable.ToOid(199462679)},
                        {StringTable.ToOid(199459692), StringTable.ToOid(199462765)},
                        {StringTable.ToOid(199459665), StringTable.ToOid(199462728)},
                        {StringTable.ToOid(199459495), StringTable.ToOid(199462566)},
                        {StringTable.ToOid(199462653), StringTable.ToOid(199462644)},
                        {StringTable.ToOid(199462610), StringTable.ToOid(199462597)},
                        {StringTable.ToOid(199462432), StringTable.ToOid(199462427)},
                        {StringTable.ToOid(199462513), StringTable.ToOid(199462504)},
                        {StringTable.ToOid(199462471), StringTable.ToOid(199461310)},
                        {StringTable.ToOid(199461268), StringTable.ToOid(199461263)},
                        {StringTable.ToOid(199461354), StringTable.ToOid(199461341)}
                    }
                },
                {
                    StringTable.ToOid(199460369),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199460352)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199460458)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199460435)}
                    }
                },
                {
                    StringTable.ToOid(199459250),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477300), StringTable.ToOid(199459232)}
                    }
                },
                {
                    StringTable.ToOid(199459217),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459204)}
                    }
                },
                {
                    StringTable.ToOid(199459305),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)},
                        {StringTable.ToOid(199483631), StringTable.ToOid(199459292)},
                        {StringTable.ToOid(199484702), StringTable.ToOid(199459286)},
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459275)}
                    }
                },
                {
                    StringTable.ToOid(199459130),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199459113)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459097)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199459081)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199459195)}
                    }
                },
                {
                    StringTable.ToOid(199459177),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199490509)},
                        {StringTable.ToOid(199489698), StringTable.ToOid(199459113)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199459097)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199459081)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199459195)}
                    }
                },
                {
                    StringTable.ToOid(199459164),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459151)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199459007)},
                        {StringTable.ToOid(199477205), StringTable.ToOid(199458991)},
                        {StringTable.ToOid(199458978), StringTable.ToOid(199458970)},
                        {StringTable.ToOid(199477292), StringTable.ToOid(199458953)},
                        {StringTable.ToOid(199484717), StringTable.ToOid(199459065)},
                        {StringTable.ToOid(199459049), StringTable.ToOid(199459041)},
                        {StringTable.ToOid(199459028), StringTable.ToOid(199459020)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199458878)}
                    }
                },
                {
                    StringTable.ToOid(199458854),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199483897), StringTable.ToOid(199458837)},
                        {StringTable.ToOid(199478249), StringTable.ToOid(199458822)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199458933)}
                    }
                },
                {
                    StringTable.ToOid(199458923),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199464266), StringTable.ToOid(199464258)}
                    }
                },
                {
                    StringTable.ToOid(199458902),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199458884)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199459750)}
                    }
                }
            };

        /// <summary>
        /// Table used only by the "JALVATRA" decoder. Its keys must stay unique for the same reason
        /// as the other tables, because one duplicate stops the whole class from loading.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> ProductionLabelsExtended =
            new Dictionary<string, Dictionary<string, string>>
            {
                {
                    StringTable.ToOid(199464117),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199479230), StringTable.ToOid(199464104)},
                        {StringTable.ToOid(199477197), StringTable.ToOid(199464094)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199464074)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199464180)}
                    }
                },
                {
                    StringTable.ToOid(199464165),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199479230), StringTable.ToOid(199464104)},
                        {StringTable.ToOid(199477197), StringTable.ToOid(199464094)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199464074)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199464152)}
                    }
                },
                {
                    StringTable.ToOid(199464134),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199463985), StringTable.ToOid(199463979)},
                        {StringTable.ToOid(199463955), StringTable.ToOid(199463941)},
                        {StringTable.ToOid(199464032), StringTable.ToOid(199464026)},
                        {StringTable.ToOid(199464881), StringTable.ToOid(199464875)},
                        {StringTable.ToOid(199464838), StringTable.ToOid(199464952)},
                        {StringTable.ToOid(199464905), StringTable.ToOid(199464899)},
                        {StringTable.ToOid(199464734), StringTable.ToOid(199464720)},
                        {StringTable.ToOid(199464815), StringTable.ToOid(199464801)},
                        {StringTable.ToOid(199464638), StringTable.ToOid(199464624)},
                        {StringTable.ToOid(199464578), StringTable.ToOid(199464692)},
                        {StringTable.ToOid(199464659), StringTable.ToOid(199464645)},
                        {StringTable.ToOid(199464480), StringTable.ToOid(199464474)},
                        {StringTable.ToOid(199464572), StringTable.ToOid(199464566)},
                        {StringTable.ToOid(199464525), StringTable.ToOid(199464519)},
                        {StringTable.ToOid(199463344), StringTable.ToOid(199463338)},
                        {StringTable.ToOid(199463302), StringTable.ToOid(199463416)},
                        {StringTable.ToOid(199463367), StringTable.ToOid(199463225)},
                        {StringTable.ToOid(199463173), StringTable.ToOid(199463295)},
                        {StringTable.ToOid(199463241), StringTable.ToOid(199463235)},
                        {StringTable.ToOid(199463055), StringTable.ToOid(199463041)},
                        {StringTable.ToOid(199463130), StringTable.ToOid(199463116)},
                        {StringTable.ToOid(199462938), StringTable.ToOid(199462924)},
                        {StringTable.ToOid(199462996), StringTable.ToOid(199462990)},
                        {StringTable.ToOid(199463831), StringTable.ToOid(199463817)},
                        {StringTable.ToOid(199463884), StringTable.ToOid(199463878)},
                        {StringTable.ToOid(199463689), StringTable.ToOid(199463683)},
                        {StringTable.ToOid(199463765), StringTable.ToOid(199461728)},
                        {StringTable.ToOid(199463759), StringTable.ToOid(199477041)}
                    }
                },
                {
                    StringTable.ToOid(199463745),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199464480), StringTable.ToOid(199464474)},
                        {StringTable.ToOid(199464572), StringTable.ToOid(199464566)},
                        {StringTable.ToOid(199464525), StringTable.ToOid(199464519)},
                        {StringTable.ToOid(199463344), StringTable.ToOid(199463338)},
                        {StringTable.ToOid(199463302), StringTable.ToOid(199463416)},
                        {StringTable.ToOid(199463130), StringTable.ToOid(199463116)},
                        {StringTable.ToOid(199462938), StringTable.ToOid(199462924)},
                        {StringTable.ToOid(199462996), StringTable.ToOid(199462990)},
                        {StringTable.ToOid(199463831), StringTable.ToOid(199463817)},
                        {StringTable.ToOid(199463884), StringTable.ToOid(199463878)},
                        {StringTable.ToOid(199463689), StringTable.ToOid(199463683)},
                        {StringTable.ToOid(199463367), StringTable.ToOid(199463225)},
                        {StringTable.ToOid(199463173), StringTable.ToOid(199463295)},
                        {StringTable.ToOid(199463241), StringTable.ToOid(199463235)},
                        {StringTable.ToOid(199463055), StringTable.ToOid(199463041)},
                        {StringTable.ToOid(199463985), StringTable.ToOid(199463979)},
                        {StringTable.ToOid(199463759), StringTable.ToOid(199477041)}
                    }
                },
                {
                    StringTable.ToOid(199463600),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199463585)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199463559)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199477041)}
                    }
                },
                {
                    StringTable.ToOid(199463649),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199464266), StringTable.ToOid(199463642)},
                        {StringTable.ToOid(199477300), StringTable.ToOid(199459232)},
                        {StringTable.ToOid(199483623), StringTable.ToOid(199463631)}
                    }
                },
                {
                    StringTable.ToOid(199463481),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199463470)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199463443)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199463540)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199463513)},
                        {StringTable.ToOid(199489666), StringTable.ToOid(199463496)}
                    }
                },
                {
                    StringTable.ToOid(199459164),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477205), StringTable.ToOid(199466408)},
                        {StringTable.ToOid(199477292), StringTable.ToOid(199466393)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199466379)},
                        {StringTable.ToOid(199459049), StringTable.ToOid(199466492)},
                        {StringTable.ToOid(199478312), StringTable.ToOid(199459151)},
                        {StringTable.ToOid(199459028), StringTable.ToOid(199466483)},
                        {StringTable.ToOid(199458978), StringTable.ToOid(199466461)},
                        {StringTable.ToOid(199478883), StringTable.ToOid(199466448)},
                        {StringTable.ToOid(199477300), StringTable.ToOid(199466436)},
                        {StringTable.ToOid(199466289), StringTable.ToOid(199466281)},
                        {StringTable.ToOid(199483623), StringTable.ToOid(199466266)},
                        {StringTable.ToOid(199466255), StringTable.ToOid(199466247)},
                        {StringTable.ToOid(199478249), StringTable.ToOid(199466357)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199466351)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199466334)}
                    }
                },
                {
                    StringTable.ToOid(199466306),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199489698), StringTable.ToOid(199466162)},
                        {StringTable.ToOid(199489690), StringTable.ToOid(199466136)},
                        {StringTable.ToOid(199489682), StringTable.ToOid(199466120)},
                        {StringTable.ToOid(199489674), StringTable.ToOid(199466232)},
                        {StringTable.ToOid(199489666), StringTable.ToOid(199466208)},
                        {StringTable.ToOid(199489786), StringTable.ToOid(199466190)},
                        {StringTable.ToOid(199489778), StringTable.ToOid(199466034)},
                        {StringTable.ToOid(199489770), StringTable.ToOid(199466008)},
                        {StringTable.ToOid(199465984), StringTable.ToOid(199466104)},
                        {StringTable.ToOid(199478312), StringTable.ToOid(199466086)},
                        {StringTable.ToOid(199459049), StringTable.ToOid(199466058)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199466920)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199466894)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199466996)},
                        {StringTable.ToOid(199477205), StringTable.ToOid(199466986)},
                        {StringTable.ToOid(199483631), StringTable.ToOid(199466970)},
                        {StringTable.ToOid(199466289), StringTable.ToOid(199466946)},
                        {StringTable.ToOid(199477292), StringTable.ToOid(199466794)},
                        {StringTable.ToOid(199478883), StringTable.ToOid(199466760)},
                        {StringTable.ToOid(199461197), StringTable.ToOid(199466864)},
                        {StringTable.ToOid(199464266), StringTable.ToOid(199466838)},
                        {StringTable.ToOid(199458978), StringTable.ToOid(199466686)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199466666)},
                        {StringTable.ToOid(199478151), StringTable.ToOid(199466642)}
                    }
                },
                {
                    StringTable.ToOid(199466750),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199477300), StringTable.ToOid(199466735)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199466718)},
                        {StringTable.ToOid(199478159), StringTable.ToOid(199490509)}
                    }
                },
                {
                    StringTable.ToOid(199458854),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478249), StringTable.ToOid(199466704)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199458933)},
                        {StringTable.ToOid(199483897), StringTable.ToOid(199466334)}
                    }
                },
                {
                    StringTable.ToOid(199466555),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199466537)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199466514)},
                        {StringTable.ToOid(199478312), StringTable.ToOid(199466619)}
                    }
                },
                {
                    StringTable.ToOid(199458902),
                    new Dictionary<string, string>
                    {
                        {StringTable.ToOid(199478159), StringTable.ToOid(199490509)},
                        {StringTable.ToOid(199478937), StringTable.ToOid(199466575)},
                        {StringTable.ToOid(199479230), StringTable.ToOid(199465383)},
                        {StringTable.ToOid(199464266), StringTable.ToOid(199465347)},
                        {StringTable.ToOid(199477300), StringTable.ToOid(199465428)},
                        {StringTable.ToOid(199477205), StringTable.ToOid(199465258)},
                        {StringTable.ToOid(199478342), StringTable.ToOid(199465343)},
                        {StringTable.ToOid(199489698), StringTable.ToOid(199465286)}
                    }
                }
            };

        /// <summary>
        /// Maps a mode code given as text to a word. Matching is exact and ordinal, so "08", " 8"
        /// or "8.0" are not recognized; only "0", "8" and "2" have names. In C#, a switch on a null
        /// string takes the default branch, so null returns the not-available message instead of
        /// throwing.
        /// </summary>
        public static string RadioModeToString(string numValue)
        {
            switch (numValue)
            {
                case "0":
                    return "Standby";
                case "8":
                    return "Active";
                case "2":
                    return "Configured";
                // Every unrecognized code yields the same Constants.Messages.NA text, so the
                // result alone does not show which unknown value arrived.
                default:
                    return JALVATRA.RadioTools.Constants.Messages.NA;
            }
        }

        /// <summary>
        ///     Transforms an Orbit representation of an IP address (eight hexadecimal digits, e.g. 91AC00CA) into
        ///     dotted decimal notation.
        /// </summary>
        public static string IPAddressToString(string hexIpAddress, bool reverse = false)
        {
            // Null is treated as empty, which then fails the length test below instead of
            // throwing. Replace removes every "0x", not only a leading one, and it is
            // case-sensitive. "0x01020304" becomes "01020304", while "0X01020304" keeps its prefix
            // and is rejected for having ten characters.
            var vIpCleanHex = (hexIpAddress ?? string.Empty).Replace("0x", string.Empty);
            if (vIpCleanHex.Length != 8 || vIpCleanHex == "FF000000")
            {
                return "N/A";
            }

            if (reverse)
            {
                return int.Parse(vIpCleanHex[7].ToString() + vIpCleanHex[6].ToString(), NumberStyles.HexNumber) + "." +
                       int.Parse(vIpCleanHex[5].ToString() + vIpCleanHex[4].ToString(), NumberStyles.HexNumber) + "." +
                       int.Parse(vIpCleanHex[3].ToString() + vIpCleanHex[2].ToString(), NumberStyles.HexNumber) + "." +
                       int.Parse(vIpCleanHex[1].ToString() + vIpCleanHex[0].ToString(), NumberStyles.HexNumber);
            }

            // Forward order takes consecutive pairs as written, so "01020304" gives 1.2.3.4.
            // HexNumber accepts lowercase digits too, so "0a0b0c0d" converts as well.
            return
                $"{int.Parse(vIpCleanHex[0].ToString() + vIpCleanHex[1].ToString(), NumberStyles.HexNumber)}." +
                $"{int.Parse(vIpCleanHex[2].ToString() + vIpCleanHex[3].ToString(), NumberStyles.HexNumber)}." +
                $"{int.Parse(vIpCleanHex[4].ToString() + vIpCleanHex[5].ToString(), NumberStyles.HexNumber)}." +
                $"{int.Parse(vIpCleanHex[6].ToString() + vIpCleanHex[7].ToString(), NumberStyles.HexNumber)}";
        }

        /// <summary>
        /// Collects the text values that snmpDevice returns for IfEntryModels.ifDescr and keeps
        /// those beginning with "radioint" in any letter case. Entries keep the sequence's order
        /// and their original spelling. When none qualify, the result is an empty array, not null.
        /// </summary>
        public static IEnumerable<string> FetchRadioInterfaces(BaseSnmp snmpDevice)
        {
            var vRadioInterfaces = new List<string>();
            var vInterfacesSequence = snmpDevice.GetAllSequence(IfEntryResources.IfEntryModels.ifDescr);
            // Each entry is tested on its own, so duplicate descriptions from the device are all
            // kept.
            foreach (var vInterface in vInterfacesSequence)
            {
                // Only the candidate is lowered, and it is compared with a lowercase literal,
                // which makes the test case-insensitive. "RadioInt1" and "RADIOINT" both pass, but
                // "eth-radioint" does not, because the prefix must start the string.
                if (vInterface.ToLower().StartsWith("radioint"))
                {
                    vRadioInterfaces.Add(vInterface);
                }
            }

            // ToArray returns a fixed copy, so the working list is never handed to callers.
            return vRadioInterfaces.ToArray();
        }

        /// <summary>
        /// Returns the server part of a transfer command. It starts with a space so it can be
        /// appended straight after the file name. Credentials are embedded only when both are
        /// usable; otherwise the server is written alone.
        /// </summary>
        public static string PrepareCommandFtpConfigurationString(string fileServerIp, string fileServerUsername,
            string fileServerPassword)
        {
            // Both values must be non-null and contain at least one non-white character. A
            // username without a password, or the reverse, drops both and falls through to the
            // bare form.
            if (!string.IsNullOrWhiteSpace(fileServerUsername) && !string.IsNullOrWhiteSpace(fileServerPassword))
            {
                // Port 21 appears only in this form. With server "srv", user "u" and password "p"
                // the result is " ftp srv:21 u:p@", with the credentials after the port and a
                // closing "@".
                return $" ftp {fileServerIp}:21 {fileServerUsername}:{fileServerPassword}@";
            }

            // Without credentials there is no port either; server "srv" gives " ftp srv".
            return $" ftp {fileServerIp}";
        }

        /// <summary>
        /// Assembles the whole transfer command from a direction word, the file name and the server
        /// fragment built by PrepareCommandFtpConfigurationString.
        /// </summary>
        public static string BuildConfigurationCommand(bool isUpload, string filename, string fileServerIp,
            string fileServerUsername, string fileServerPassword)
        {
            // Upload maps to the word "send", and every other call maps to "download".
            var vDownloadOrUpload = isUpload ? "send" : "download";

            var vConf = PrepareCommandFtpConfigurationString(fileServerIp, fileServerUsername, fileServerPassword);

            // No space is written between the file name and the server fragment, because the
            // fragment brings its own. With isUpload false, filename "cfg.bin", server "srv" and
            // no credentials, the result is "v download file name=cfg.bin ftp srv".
            return $"v {vDownloadOrUpload} file name={filename}{vConf}";
        }

        public static string BuildConfigurationCommand(bool isUpload, string filename, string fileServerIp)
        {
            // Null credentials fail the whitespace checks, so this overload always produces the
            // bare form without port or credentials, for example "v send file name=cfg.bin ftp
            // srv".
            return BuildConfigurationCommand(isUpload, filename, fileServerIp, null, null);
        }

        public static string BuildShowInterfaceIpAddressCommand(string interfaceName)
        {
            // The interface name is inserted verbatim. A null name interpolates as empty, so the
            // command then ends in a space.
            return $"sh int i1c eth programs {interfaceName}";
        }

        /// <summary>
        /// Extracts the first dotted-decimal address from command output, or returns null. A null
        /// rawOutput throws NullReferenceException at the Contains call, because no null test comes
        /// first.
        /// </summary>
        public static string ParseShowInterfaceIpAddressResponse(string rawOutput)
        {
            // The marker check is case-sensitive and runs before the address search. Any output
            // containing "DONE" therefore returns null, even when an address is also present.
            if (rawOutput.Contains("DONE"))
            {
                return null;
            }

            var vIpRegex = new Regex(@"((25[0-5]|2[0-4]\d|[01]?\d\d?)($|\.)){4}");

            // Match is unanchored and scans left to right, so only the first qualifying address is
            // returned, even when the output holds several.
            var match = vIpRegex.Match(rawOutput);
            if (!match.Success)
            {
                // A failed search also gives null, so from the return value alone this case looks
                // the same as the "DONE" case above.
                return null;
            }

            return match.Value;
        }

        /// <summary>
        /// Reads the two eight-character tokens printed after "Hub Buffered Address" and returns
        /// them separated by one space. It returns null when the "DONE" marker is present or the
        /// line is not found. A null rawOutput throws at Contains, as in the first variant.
        /// </summary>
        public static string ParseShowInterfaceIpAddressResponse2(string rawOutput)
        {
            if (rawOutput.Contains("DONE"))
            {
                return null;
            }

            // The label, at least one whitespace character, a colon and more whitespace must
            // appear as written, so "Address:" with no space before the colon does not match. \w
            // accepts letters, digits and underscores, not only hex digits. Because \s+ must
            // follow exactly eight of them, a nine-character token prevents the match.
            var vIpRegex = new Regex(@"Hub Buffered Address\s+:\s+(?<ip_int_1>(\w{8}))\s+\((?<ip_int_2>(\w{8}))\)");

            var match = vIpRegex.Match(rawOutput);
            if (!match.Success)
            {
                return null;
            }

            // For "Hub Buffered Address : 0A0B0C0D (0D0C0B0A)" the result is "0A0B0C0D 0D0C0B0A".
            // The parentheses are dropped, and neither token is converted to dotted form.
            return match.Groups["ip_int_1"].Value + " " + match.Groups["ip_int_2"].Value;
        }

        /// <summary>
        ///     Parses the production configuration string found in various configuration files into a dictionary.
        /// </summary>
        public static Dictionary<string, string> ParseProductionConfiguration(string rawString)
        {
            // Null is rejected here with an argument exception, and an unrecognized prefix ends in
            // a general Exception at the bottom. No path returns null or an empty dictionary.
            if (rawString == null)
            {
                throw new ArgumentNullException(nameof(rawString));
            }

            // The five prefixes cannot overlap. "JALVATRA" and "HSV" begin with other letters than
            // the "EE" group, and the members of that group differ at the third character. The
            // order of these tests would matter only if a new prefix began with an existing one;
            // that longer prefix would then have to be tested first.
            if (rawString.StartsWith("JALVATRA"))
            {
                // Each decoder checks null and its prefix again, and both checks always pass when
                // reached from here. The length and the pattern are the checks that can still
                // fail. For example, "EE6" followed by 18 characters passes the prefix here and
                // the length check there, then must match the "EE6" pattern.
                return ParseProductionStringQuinary(rawString);
            }

            if (rawString.StartsWith("EEO"))
            {
                return ParseProductionStringQuaternary(rawString);
            }

            if (rawString.StartsWith("EEU"))
            {
                return ParseProductionStringTertiary(rawString);
            }

            if (rawString.StartsWith("HSV"))
            {
                return ParseProductionStringSecondary(rawString);
            }

            if (rawString.StartsWith("EE6"))
            {
                return ParseProductionStringPrimary(rawString);
            }

            // Any other start reaches this line, including lowercase "ee6", because StartsWith
            // compares case-sensitively.
            throw new Exception("Unsupported configuration");
        }

        /// <summary>
        /// Picks a parser by the presence of the "System component(s):" marker. Both parsers return
        /// the fw_version column of each table row in row order. When returnActiveOnly is true,
        /// only rows whose State is "Up" are kept. Only null input throws; output in neither layout
        /// yields an empty sequence.
        /// </summary>
        public static IEnumerable<string> ParseShowSystemFirmwareVersions(string rawOutput, bool returnActiveOnly)
        {
            if (rawOutput == null)
            {
                throw new ArgumentNullException("rawOutput");
            }

            // Contains is ordinal and case-sensitive. Output without the marker always goes to the
            // second parser, even when it holds neither layout, and that parser then finds no
            // table and returns nothing.
            if (rawOutput.Contains("System component(s):"))
            {
                // The method called here handles the layout with an in_container column. Filtering
                // by activity still depends only on returnActiveOnly.
                return EnumerateActiveFirmwareVersions(rawOutput, returnActiveOnly);
            }

            return EnumerateAllFirmwareVersions(rawOutput, returnActiveOnly);
        }

        /// <summary>
        /// Parses the layout whose rows are captured as nr_address, option, State, Status,
        /// in_container, fw_version and conf_version. Results are collected eagerly into a list, so
        /// callers can enumerate them more than once.
        /// </summary>
        private static IEnumerable<string> EnumerateActiveFirmwareVersions(string rawOutput, bool returnActiveOnly)
        {
            // The begin group pins the dashed separator row, so its dash counts must match the
            // output. The run ------+-------- accepts one run of fourteen or more dashes. The body
            // is everything after the separator up to "End of the component type table". [\s\S]+
            // is greedy, so with two such terminators the body runs to the last one, and the final
            // unescaped dot matches any character.
            var vTableBodyRegex =
                new Regex(
                    @"(?<begin>----\s+----\s+-------\s+------+--------\s+-------------------\s+---\s+--------\s+------)(?<body>[\s\S]+)End of the component type table.");

            var match = vTableBodyRegex.Match(rawOutput);
            if (!match.Success)
            {
                // A table that is not found and a table whose rows all fail the row pattern give
                // the same empty result.
                return new string[0];
            }

            // Trimming drops the newline right after the separator and the whitespace before the
            // terminator. The first and last split pieces are then real rows instead of empty
            // strings.
            var vMatchedBody = match.Groups["body"].Value.Trim();

            // Regex.Escape leaves these names unchanged, because they hold only letters and
            // underscores. The same variable supplies the group name inside the pattern and the
            // key passed to Groups later, so a rename made here reaches both places.
            var vNrAddr = Regex.Escape("nr_address");
            var vOption = Regex.Escape("option");
            var vState = Regex.Escape("State");
            var vStatus = Regex.Escape("Status");
            var vContainer = Regex.Escape("in_container");
            var vFwVer = Regex.Escape("fw_version");
            var vConfVer = Regex.Escape("conf_version");

            // The groups follow the table's column order and are separated by whitespace. Because
            // (.+) also matches spaces, backtracking sets the column boundaries, not fixed widths,
            // so the group order must stay in step with the columns. nr_address sits inside a
            // repeated group, so it keeps only its last capture; only State and fw_version are
            // read below.
            var vBodyRowRegString =
                $@"((?<{vNrAddr}>.+)\s+)+(?<{vOption}>(\w|\s|#)+)\s+(?<{vState}>(.+))\s+(?<{vStatus}>(.+))\s+(?<{vContainer}>(.+))\s+(?<{vFwVer}>(.+))\s+(?<{vConfVer}>(.+))";
            // The row pattern is built once per call and reused for every row.
            var vRowRegex = new Regex(vBodyRowRegString);

            // Rows are split only on Environment.NewLine, which is "\r\n" on Windows and "\n"
            // elsewhere. Rows are not trimmed, so any indentation becomes part of the first
            // group's text.
            var vRows = vMatchedBody.Split(new[] {Environment.NewLine}, StringSplitOptions.None);

            var vReturnList = new List<string>();

            // Rows that fail the pattern, such as blank lines or notes inside the table, are
            // skipped without any error.
            foreach (var vRow in vRows)
            {
                var vRowMatch = vRowRegex.Match(vRow);
                if (!vRowMatch.Success)
                {
                    continue;
                }

                // The State capture is compared ordinally with "Up". "UP", "up", or "Up" with
                // padding captured alongside it all count as not active, and the row is dropped.
                if (returnActiveOnly &&
                    vRowMatch.Groups[vState].Value != "Up")
                {
                    continue;
                }

                // Only fw_version is kept. Duplicates are retained, so two components with the
                // same version produce two equal entries.
                vReturnList.Add(vRowMatch.Groups[vFwVer].Value);
            }

            return vReturnList;
        }

        /// <summary>
        /// Parses the layout that opens with a line of column titles and a dashed separator. Each
        /// row is captured as nr_address, component_type, option, State, Status, fw_version,
        /// sw_version and conf_version.
        /// </summary>
        private static IEnumerable<string> EnumerateAllFirmwareVersions(string rawOutput, bool returnActiveOnly)
        {
            // The titles may be separated by any whitespace, including line breaks, but must
            // appear in this order and spelling. Exactly five dash runs, each preceded by
            // whitespace, are consumed after them, and the body begins right after the fifth run.
            // As in the other layout, the body is trimmed and runs to the last terminator.
            var vTableBodyRegex =
                new Regex(
                    @"(?<begin>(national\s+nr\s+address\s+comp\s+type\s+comp\s+option\s+State\s+Status\s+fw\s+ver\s+sw\s+ver\s+conf\s+ver)(\s+-+){5})(?<body>[\s\S]+)End of the component type table.");

            var match = vTableBodyRegex.Match(rawOutput);
            if (!match.Success)
            {
                // As in the other layout, a table that is not found and a table with no matching
                // rows both give an empty result.
                return new string[0];
            }

            var vMatchedBody = match.Groups["body"].Value.Trim();

            // These names are escaped and shared with the Groups lookups the same way as in the
            // other layout parser.
            var vNrAddr = Regex.Escape("nr_address");
            var vCompType = Regex.Escape("component_type");
            var vOption = Regex.Escape("option");
            var vState = Regex.Escape("State");
            var vStatus = Regex.Escape("Status");
            var vFwVer = Regex.Escape("fw_version");
            var vSwVer = Regex.Escape("sw_version");
            var vConfVer = Regex.Escape("conf_version");

            // The groups follow the column titles, but the pattern opens with (\s+), which
            // requires at least one whitespace character before nr_address.
            var vBodyRowRegString =
                $@"(\s+)(?<{vNrAddr}>.+)(\s+)(?<{vCompType}>(\w|\W)+)(\s+)(?<{vOption}>(\w|\s|#)+)(\s+)(?<{vState}>(.+))(\s+)(?<{vStatus}>(.+))(\s+)(?<{vFwVer}>(.+))(\s+)(?<{vSwVer}>(.+))(\s+)(?<{vConfVer}>(.+))";
            var vRowRegex = new Regex(vBodyRowRegString);

            // Rows are split on Environment.NewLine exactly as in the other layout.
            var vRows = vMatchedBody.Split(new[] {Environment.NewLine}, StringSplitOptions.None);

            var vReturnList = new List<string>();

            foreach (var vRow in vRows)
            {
                // Each row is trimmed before matching. Because of the leading (\s+), the match
                // therefore cannot start at the row's first character; it starts at an interior
                // whitespace run. At least the row's first word falls outside every group, and
                // nr_address begins with a later word.
                var vTrimmedRow = vRow.Trim();

                var vRowMatch = vRowRegex.Match(vTrimmedRow);
                if (!vRowMatch.Success)
                {
                    continue;
                }

                // The same ordinal comparison with "Up" as in the other layout decides which rows
                // count as active.
                if (returnActiveOnly &&
                    vRowMatch.Groups[vState].Value != "Up")
                {
                    continue;
                }

                // Rows are added in their order in the output, with duplicates kept.
                vReturnList.Add(vRowMatch.Groups[vFwVer].Value);
            }

            return vReturnList;
        }

        /// <summary>
        /// Decoder for strings starting "EE6". The input must be exactly 21 characters and match
        /// the pattern from the string table. Each named group is then translated through
        /// FirmwareLabelsV1. A code missing from the table becomes the fallback label rather than
        /// an error.
        /// </summary>
        private static Dictionary<string, string> ParseProductionStringPrimary(string rawString)
        {
            if (rawString == null)
            {
                throw new ArgumentNullException(StringTable.ToOid(199465603));
            }

            // The length test runs before the prefix test, so a 20-character string fails on
            // length whatever it starts with. A valid input is "EE6" plus 18 further characters.
            if (rawString.Length != 21)
            {
                throw new Exception("Bad start value configuration");
            }

            if (!rawString.StartsWith("EE6"))
            {
                throw new Exception("Configuration ID is not correct, must start with EEO");
            }

            // The pattern text comes from StringTable. The static Regex.Match reuses the library's
            // cache of recently used patterns. The named groups in that pattern must be spelled
            // exactly like the section keys read below.
            var vMatch = Regex.Match(rawString, StringTable.ToOid(199465501));
            if (!vMatch.Success)
            {
                // A failed match throws before any label lookup, so callers never receive a
                // partial dictionary.
                throw new Exception("unable to parse");
            }

            // The output keys are the display names. Each value comes from the same-named section
            // of FirmwareLabelsV1, keyed by the matched code.
            return new Dictionary<string, string>
            {
                {StringTable.ToOid(199468489), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199460524), vMatch.Groups[StringTable.ToOid(199460524)].Value)},
                {StringTable.ToOid(199468349), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199460482), vMatch.Groups[StringTable.ToOid(199460482)].Value)},
                {StringTable.ToOid(199468334), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199460552), vMatch.Groups[StringTable.ToOid(199460552)].Value)},
                {StringTable.ToOid(199468317), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199460395), vMatch.Groups[StringTable.ToOid(199460395)].Value)},
                {StringTable.ToOid(199468304), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199460369), vMatch.Groups[StringTable.ToOid(199460369)].Value)},
                {StringTable.ToOid(199468290), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199459250), vMatch.Groups[StringTable.ToOid(199459250)].Value)},
                {StringTable.ToOid(199468403), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199459217), vMatch.Groups[StringTable.ToOid(199459217)].Value)},
                {StringTable.ToOid(199468385), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199459305), vMatch.Groups[StringTable.ToOid(199459305)].Value)},
                {StringTable.ToOid(199468375), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199459130), vMatch.Groups[StringTable.ToOid(199459130)].Value)},
                {StringTable.ToOid(199468221), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199459177), vMatch.Groups[StringTable.ToOid(199459177)].Value)},
                {StringTable.ToOid(199468203), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199459164), vMatch.Groups[StringTable.ToOid(199459164)].Value)},
                {StringTable.ToOid(199468186), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199458854), vMatch.Groups[StringTable.ToOid(199458854)].Value)},
                {StringTable.ToOid(199468169), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199458923), vMatch.Groups[StringTable.ToOid(199458923)].Value)},
                {StringTable.ToOid(199468285), LookupLabel(FirmwareLabelsV1, StringTable.ToOid(199458902), vMatch.Groups[StringTable.ToOid(199458902)].Value)}
            };
        }

        /// <summary>
        /// Decoder for strings starting "HSV". It has the same length and pattern rules as the
        /// "EE6" decoder, but it reads its sections from ProductionLabels.
        /// </summary>
        private static Dictionary<string, string> ParseProductionStringSecondary(string rawString)
        {
            if (rawString == null)
            {
                throw new ArgumentNullException(StringTable.ToOid(199468266));
            }

            // As in the "EE6" decoder, a valid input is "HSV" plus 18 further characters, and
            // length is checked before prefix.
            if (rawString.Length != 21)
            {
                throw new Exception("Bad start value configuration");
            }

            if (!rawString.StartsWith("HSV"))
            {
                throw new Exception("Configuration ID is not correct, must start with EEO");
            }

            // This decoder has its own pattern entry. Its group names must match the thirteen
            // section keys read below.
            var vMatch = Regex.Match(rawString, StringTable.ToOid(199468255));
            if (!vMatch.Success)
            {
                throw new Exception("unable to parse");
            }

            // The result has thirteen entries. The third section of ProductionLabels, which the
            // "EEU" decoder reads, is not requested here. The first section is stored under a
            // different output key than in the "EEU" result. The remaining twelve output keys are
            // the same entries the "EEU" decoder uses.
            return new Dictionary<string, string>
            {
                {StringTable.ToOid(199468957), LookupLabel(ProductionLabels, StringTable.ToOid(199460524), vMatch.Groups[StringTable.ToOid(199460524)].Value)},
                {StringTable.ToOid(199468349), LookupLabel(ProductionLabels, StringTable.ToOid(199460482), vMatch.Groups[StringTable.ToOid(199460482)].Value)},
                {StringTable.ToOid(199468940), LookupLabel(ProductionLabels, StringTable.ToOid(199462287), vMatch.Groups[StringTable.ToOid(199462287)].Value)},
                {StringTable.ToOid(199468304), LookupLabel(ProductionLabels, StringTable.ToOid(199460369), vMatch.Groups[StringTable.ToOid(199460369)].Value)},
                {StringTable.ToOid(199468290), LookupLabel(ProductionLabels, StringTable.ToOid(199459250), vMatch.Groups[StringTable.ToOid(199459250)].Value)},
                {StringTable.ToOid(199468403), LookupLabel(ProductionLabels, StringTable.ToOid(199459217), vMatch.Groups[StringTable.ToOid(199459217)].Value)},
                {StringTable.ToOid(199468385), LookupLabel(ProductionLabels, StringTable.ToOid(199459305), vMatch.Groups[StringTable.ToOid(199459305)].Value)},
                {StringTable.ToOid(199468375), LookupLabel(ProductionLabels, StringTable.ToOid(199459130), vMatch.Groups[StringTable.ToOid(199459130)].Value)},
                {StringTable.ToOid(199468221), LookupLabel(ProductionLabels, StringTable.ToOid(199459177), vMatch.Groups[StringTable.ToOid(199459177)].Value)},
                {StringTable.ToOid(199468203), LookupLabel(ProductionLabels, StringTable.ToOid(199459164), vMatch.Groups[StringTable.ToOid(199459164)].Value)},
                {StringTable.ToOid(199468186), LookupLabel(ProductionLabels, StringTable.ToOid(199458854), vMatch.Groups[StringTable.ToOid(199458854)].Value)},
                {StringTable.ToOid(199468169), LookupLabel(ProductionLabels, StringTable.ToOid(199458923), vMatch.Groups[StringTable.ToOid(199458923)].Value)},
                {StringTable.ToOid(199468285), LookupLabel(ProductionLabels, StringTable.ToOid(199458902), vMatch.Groups[StringTable.ToOid(199458902)].Value)}
            };
        }

        /// <summary>
        /// Decoder for strings starting "EEU". It applies the same 21-character, prefix and pattern
        /// checks as the other decoders and takes its labels from ProductionLabels through
        /// LookupLabel.
        /// </summary>
        private static Dictionary<string, string> ParseProductionStringTertiary(string rawString)
        {
            if (rawString == null)
            {
                throw new ArgumentNullException(StringTable.ToOid(199469053));
            }

            // A valid input is "EEU" plus 18 further characters.
            if (rawString.Length != 21)
            {
                throw new Exception("Bad start value configuration");
            }

            if (!rawString.StartsWith("EEU"))
            {
                throw new Exception("Configuration ID is not correct, must start with EEO");
            }

            // The pattern entry differs from the "HSV" decoder's. Its group names must cover all
            // fourteen sections read below.
            var vMatch = Regex.Match(rawString, StringTable.ToOid(199469046));
            if (!vMatch.Success)
            {
                throw new Exception("unable to parse");
            }

            // Reads all fourteen sections of ProductionLabels once each. The output keys equal
            // those of the "EE6" decoder except the fourth. That entry holds a section that
            // FirmwareLabelsV1 lacks, and the "EE6" decoder's fourth section does not exist in
            // ProductionLabels.
            return new Dictionary<string, string>
            {
                {StringTable.ToOid(199468489), LookupLabel(ProductionLabels, StringTable.ToOid(199460524), vMatch.Groups[StringTable.ToOid(199460524)].Value)},
                {StringTable.ToOid(199468349), LookupLabel(ProductionLabels, StringTable.ToOid(199460482), vMatch.Groups[StringTable.ToOid(199460482)].Value)},
                {StringTable.ToOid(199468334), LookupLabel(ProductionLabels, StringTable.ToOid(199460552), vMatch.Groups[StringTable.ToOid(199460552)].Value)},
                {StringTable.ToOid(199468940), LookupLabel(ProductionLabels, StringTable.ToOid(199462287), vMatch.Groups[StringTable.ToOid(199462287)].Value)},
                {StringTable.ToOid(199468304), LookupLabel(ProductionLabels, StringTable.ToOid(199460369), vMatch.Groups[StringTable.ToOid(199460369)].Value)},
                {StringTable.ToOid(199468290), LookupLabel(ProductionLabels, StringTable.ToOid(199459250), vMatch.Groups[StringTable.ToOid(199459250)].Value)},
                {StringTable.ToOid(199468403), LookupLabel(ProductionLabels, StringTable.ToOid(199459217), vMatch.Groups[StringTable.ToOid(199459217)].Value)},
                {StringTable.ToOid(199468385), LookupLabel(ProductionLabels, StringTable.ToOid(199459305), vMatch.Groups[StringTable.ToOid(199459305)].Value)},
                {StringTable.ToOid(199468375), LookupLabel(ProductionLabels, StringTable.ToOid(199459130), vMatch.Groups[StringTable.ToOid(199459130)].Value)},
                {StringTable.ToOid(199468221), LookupLabel(ProductionLabels, StringTable.ToOid(199459177), vMatch.Groups[StringTable.ToOid(199459177)].Value)},
                {StringTable.ToOid(199468203), LookupLabel(ProductionLabels, StringTable.ToOid(199459164), vMatch.Groups[StringTable.ToOid(199459164)].Value)},
                {StringTable.ToOid(199468186), LookupLabel(ProductionLabels, StringTable.ToOid(199458854), vMatch.Groups[StringTable.ToOid(199458854)].Value)},
                {StringTable.ToOid(199468169), LookupLabel(ProductionLabels, StringTable.ToOid(199458923), vMatch.Groups[StringTable.ToOid(199458923)].Value)},
                {StringTable.ToOid(199468285), LookupLabel(ProductionLabels, StringTable.ToOid(199458902), vMatch.Groups[StringTable.ToOid(199458902)].Value)}
            };
        }

        /// <summary>
        /// Decoder for strings starting "EEO". After the usual length, prefix and pattern checks,
        /// it decodes eleven groups, each through its own chain of ordinal == comparisons instead
        /// of a table lookup. The first matching branch wins. Any code not tested gets the same
        /// string-table fallback that LookupLabel returns.
        /// </summary>
        private static Dictionary<string, string> ParseProductionStringQuaternary(string rawString)
        {
            if (rawString == null)
            {
                throw new ArgumentNullException(StringTable.ToOid(199468875));
            }

            // A valid input is "EEO" plus 18 further characters.
            if (rawString.Length != 21)
            {
                throw new Exception("Bad start value configuration");
            }

            if (!rawString.StartsWith("EEO"))
            {
                throw new Exception("Configuration ID is not correct, must start with EEO");
            }

            // This pattern must define all eleven group names read below; each group is read once.
            var vMatch = Regex.Match(rawString, StringTable.ToOid(199468732));
            if (!vMatch.Success)
            {
                throw new Exception("unable to parse");
            }

            // Entries are added with Add, so every output key must be distinct. A repeated key
            // would throw ArgumentException after the earlier fields were already decoded.
            var vRetVal = new Dictionary<string, string>();
            // vLabel is reused for every field. Each chain ends in an else, so every field gets a
            // fresh value and nothing carries over from the field before.
            string vLabel;

            // These chains do not read ProductionLabelsExtended. Every code in that table's
            // section with this group name is tested here, plus one more. Several labels come from
            // other entries, for example the one for the second code tested, so editing that table
            // does not change this decoder's output.
            var value = vMatch.Groups[StringTable.ToOid(199464134)].Value;
            if (value == StringTable.ToOid(199463985))
                vLabel = StringTable.ToOid(199463979);
            else if (value == StringTable.ToOid(199463955))
                vLabel = StringTable.ToOid(199468647);
            else if (value == StringTable.ToOid(199464032))
                vLabel = StringTable.ToOid(199467453);
            else if (value == StringTable.ToOid(199464881))
                vLabel = StringTable.ToOid(199467419);
            else if (value == StringTable.ToOid(199464838))
                vLabel = StringTable.ToOid(199467505);
            else if (value == StringTable.ToOid(199464905))
                vLabel = StringTable.ToOid(199467457);
            else if (value == StringTable.ToOid(199464734))
                vLabel = StringTable.ToOid(199467302);
            else if (value == StringTable.ToOid(199464815))
                vLabel = StringTable.ToOid(199467388);
            else if (value == StringTable.ToOid(199464638))
                vLabel = StringTable.ToOid(199467359);
            else if (value == StringTable.ToOid(199463765))
                vLabel = StringTable.ToOid(199467188);
            else if (value == StringTable.ToOid(199464578))
                vLabel = StringTable.ToOid(199467140);
            else if (value == StringTable.ToOid(199464659))
                vLabel = StringTable.ToOid(199467234);
            else if (value == StringTable.ToOid(199464480))
                vLabel = StringTable.ToOid(199464474);
            else if (value == StringTable.ToOid(199464572))
                vLabel = StringTable.ToOid(199464566);
            else if (value == StringTable.ToOid(199464525))
                vLabel = StringTable.ToOid(199467203);
            else if (value == StringTable.ToOid(199463130))
                vLabel = StringTable.ToOid(199467062);
            else if (value == StringTable.ToOid(199462938))
                vLabel = StringTable.ToOid(199467037);
            else if (value == StringTable.ToOid(199462996))
                vLabel = StringTable.ToOid(199467018);
            else if (value == StringTable.ToOid(199463831))
                vLabel = StringTable.ToOid(199467120);
            else if (value == StringTable.ToOid(199463884))
                vLabel = StringTable.ToOid(199467092);
            else if (value == StringTable.ToOid(199463689))
                vLabel = StringTable.ToOid(199467964);
            else if (value == StringTable.ToOid(199463367))
                vLabel = StringTable.ToOid(199463225);
            else if (value == StringTable.ToOid(199463173))
                vLabel = StringTable.ToOid(199463295);
            else if (value == StringTable.ToOid(199463241))
                vLabel = StringTable.ToOid(199463235);
            else if (value == StringTable.ToOid(199463055))
                vLabel = StringTable.ToOid(199463041);
            else if (value == StringTable.ToOid(199463302))
                vLabel = StringTable.ToOid(199467940);
            else if (value == StringTable.ToOid(199463344))
                vLabel = StringTable.ToOid(199467904);
            else if (value == StringTable.ToOid(199468653))
                vLabel = StringTable.ToOid(199468011);
            else if (value == StringTable.ToOid(199463759))
                vLabel = StringTable.ToOid(199477041);
            else
                vLabel = StringTable.ToOid(199491046);
            // This output key is the same entry the "JALVATRA" decoder uses for this section.
            vRetVal.Add(StringTable.ToOid(199467987), vLabel);

            // This group and its output key appear only in this decoder; the "JALVATRA" result has
            // no counterpart. Four codes are recognized.
            value = vMatch.Groups[StringTable.ToOid(199467836)].Value;
            if (value == StringTable.ToOid(199489698))
                vLabel = StringTable.ToOid(199467822);
            else if (value == StringTable.ToOid(199489690))
                vLabel = StringTable.ToOid(199467801);
            else if (value == StringTable.ToOid(199489770))
                vLabel = StringTable.ToOid(199467790);
            else if (value == StringTable.ToOid(199478159))
                vLabel = StringTable.ToOid(199477041);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199467892), vLabel);

            // Only three codes are recognized here, while the table section with this group name
            // holds seventeen. Every other code gets the fallback.
            value = vMatch.Groups[StringTable.ToOid(199463745)].Value;
            if (value == StringTable.ToOid(199464480))
                vLabel = StringTable.ToOid(199464474);
            else if (value == StringTable.ToOid(199467873))
                vLabel = StringTable.ToOid(199467867);
            else if (value == StringTable.ToOid(199463759))
                vLabel = StringTable.ToOid(199477041);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199467701), vLabel);

            // The three codes tested here and their labels are the same as in this section of
            // ProductionLabelsExtended. An edit to one must be repeated in the other to keep them
            // equal.
            value = vMatch.Groups[StringTable.ToOid(199463649)].Value;
            if (value == StringTable.ToOid(199464266))
                vLabel = StringTable.ToOid(199463642);
            else if (value == StringTable.ToOid(199477300))
                vLabel = StringTable.ToOid(199459232);
            else if (value == StringTable.ToOid(199483623))
                vLabel = StringTable.ToOid(199463631);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199467686), vLabel);

            // Only two codes are recognized. The table section with this group name holds five, so
            // the other three decode to the fallback here.
            value = vMatch.Groups[StringTable.ToOid(199463481)].Value;
            if (value == StringTable.ToOid(199489698))
                vLabel = StringTable.ToOid(199467675);
            else if (value == StringTable.ToOid(199489690))
                vLabel = StringTable.ToOid(199467772);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199467759), vLabel);

            // The same three codes appear in that table's section with this group name, but only
            // the second of them maps to the same label entry there.
            value = vMatch.Groups[StringTable.ToOid(199466750)].Value;
            if (value == StringTable.ToOid(199477300))
                vLabel = StringTable.ToOid(199467740);
            else if (value == StringTable.ToOid(199478937))
                vLabel = StringTable.ToOid(199466718);
            else if (value == StringTable.ToOid(199478159))
                vLabel = StringTable.ToOid(199477041);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199467720), vLabel);

            // Six codes are recognized, against twenty-four in the table section with this group
            // name.
            value = vMatch.Groups[StringTable.ToOid(199466306)].Value;
            if (value == StringTable.ToOid(199489698))
                vLabel = StringTable.ToOid(199467577);
            else if (value == StringTable.ToOid(199489690))
                vLabel = StringTable.ToOid(199467559);
            else if (value == StringTable.ToOid(199489682))
                vLabel = StringTable.ToOid(199467533);
            else if (value == StringTable.ToOid(199489674))
                vLabel = StringTable.ToOid(199467637);
            else if (value == StringTable.ToOid(199489666))
                vLabel = StringTable.ToOid(199467625);
            else if (value == StringTable.ToOid(199489786))
                vLabel = StringTable.ToOid(199467607);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199470527), vLabel);

            // None of the fifteen codes tested here is a key in any table section with this group
            // name, although several of the labels reuse entries found in those tables. The output
            // key is the one every other decoder uses for this section.
            value = vMatch.Groups[StringTable.ToOid(199459164)].Value;
            if (value == StringTable.ToOid(199470500))
                vLabel = StringTable.ToOid(199470565);
            else if (value == StringTable.ToOid(199477371))
                vLabel = StringTable.ToOid(199470543);
            else if (value == StringTable.ToOid(199470495))
                vLabel = StringTable.ToOid(199470393);
            else if (value == StringTable.ToOid(199477279))
                vLabel = StringTable.ToOid(199461237);
            else if (value == StringTable.ToOid(199478271))
                vLabel = StringTable.ToOid(199470373);
            else if (value == StringTable.ToOid(199470486))
                vLabel = StringTable.ToOid(199459020);
            else if (value == StringTable.ToOid(199465843))
                vLabel = StringTable.ToOid(199458970);
            else if (value == StringTable.ToOid(199461354))
                vLabel = StringTable.ToOid(199458837);
            else if (value == StringTable.ToOid(199470473))
                vLabel = StringTable.ToOid(199470357);
            else if (value == StringTable.ToOid(199478365))
                vLabel = StringTable.ToOid(199470342);
            else if (value == StringTable.ToOid(199470464))
                vLabel = StringTable.ToOid(199470454);
            else if (value == StringTable.ToOid(199470587))
                vLabel = StringTable.ToOid(199470435);
            else if (value == StringTable.ToOid(199470578))
                vLabel = StringTable.ToOid(199470420);
            else if (value == StringTable.ToOid(199478124))
                vLabel = StringTable.ToOid(199466357);
            else if (value == StringTable.ToOid(199478929))
                vLabel = StringTable.ToOid(199470410);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199468203), vLabel);

            // Two of these codes share their labels with the table section of this name. That
            // section's second code is not tested, so it decodes to the fallback in this decoder.
            value = vMatch.Groups[StringTable.ToOid(199466555)].Value;
            if (value == StringTable.ToOid(199478159))
                vLabel = StringTable.ToOid(199466537);
            else if (value == StringTable.ToOid(199478312))
                vLabel = StringTable.ToOid(199466619);
            else if (value == StringTable.ToOid(199459049))
                vLabel = StringTable.ToOid(199470261);
            else if (value == StringTable.ToOid(199479230))
                vLabel = StringTable.ToOid(199470234);
            else if (value == StringTable.ToOid(199478151))
                vLabel = StringTable.ToOid(199470329);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199470292), vLabel);

            // The second code shares its label with the table section of this name, while the
            // first and third map to other entries. The output key is shared with every other
            // decoder.
            value = vMatch.Groups[StringTable.ToOid(199458854)].Value;
            if (value == StringTable.ToOid(199478249))
                vLabel = StringTable.ToOid(199470279);
            else if (value == StringTable.ToOid(199479230))
                vLabel = StringTable.ToOid(199458933);
            else if (value == StringTable.ToOid(199483897))
                vLabel = StringTable.ToOid(199458837);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199468186), vLabel);

            // The same eight codes as in the table section of this name are tested, but each maps
            // to a different label entry. The output key is shared with every other decoder.
            value = vMatch.Groups[StringTable.ToOid(199458902)].Value;
            if (value == StringTable.ToOid(199478159))
                vLabel = StringTable.ToOid(199477041);
            else if (value == StringTable.ToOid(199478937))
                vLabel = StringTable.ToOid(199470126);
            else if (value == StringTable.ToOid(199479230))
                vLabel = StringTable.ToOid(199470095);
            else if (value == StringTable.ToOid(199464266))
                vLabel = StringTable.ToOid(199470187);
            else if (value == StringTable.ToOid(199477300))
                vLabel = StringTable.ToOid(199470149);
            else if (value == StringTable.ToOid(199477205))
                vLabel = StringTable.ToOid(199471008);
            else if (value == StringTable.ToOid(199478342))
                vLabel = StringTable.ToOid(199470978);
            else if (value == StringTable.ToOid(199489698))
                vLabel = StringTable.ToOid(199471073);
            else
                vLabel = StringTable.ToOid(199491046);
            vRetVal.Add(StringTable.ToOid(199468285), vLabel);

            // After a successful match the result always holds exactly eleven entries, one per
            // chain.
            return vRetVal;
        }

        /// <summary>
        /// Decoder for strings starting "JALVATRA". It must still be exactly 21 characters in
        /// total, and it uses ProductionLabelsExtended, whose sections differ from those of the
        /// other decoders.
        /// </summary>
        private static Dictionary<string, string> ParseProductionStringQuinary(string rawString)
        {
            if (rawString == null)
            {
                throw new ArgumentNullException(StringTable.ToOid(199471062));
            }

            // The eight-character prefix leaves 13 characters for codes, against 18 after the
            // three-character prefixes.
            if (rawString.Length != 21)
            {
                throw new Exception("Bad start value configuration");
            }

            if (!rawString.StartsWith("JALVATRA"))
            {
                throw new Exception("Configuration ID is not correct, must start with EEO");
            }

            // This decoder has its own pattern entry. Its group names must match all thirteen
            // section keys of ProductionLabelsExtended.
            var vMatch = Regex.Match(rawString, StringTable.ToOid(199471051));
            if (!vMatch.Success)
            {
                throw new Exception("unable to parse");
            }

            // Reads all thirteen sections of ProductionLabelsExtended once each. Ten output keys
            // are the same entries the "EEO" decoder produces, so both prefixes fill many of the
            // same fields. The first two keys and the fifth are produced only here, and the "EEO"
            // decoder's second field has no counterpart in this result.
            return new Dictionary<string, string>
            {
                {StringTable.ToOid(199470762), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199464117), vMatch.Groups[StringTable.ToOid(199464117)].Value)},
                {StringTable.ToOid(199470744), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199464165), vMatch.Groups[StringTable.ToOid(199464165)].Value)},
                {StringTable.ToOid(199467987), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199464134), vMatch.Groups[StringTable.ToOid(199464134)].Value)},
                {StringTable.ToOid(199467701), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199463745), vMatch.Groups[StringTable.ToOid(199463745)].Value)},
                {StringTable.ToOid(199470734), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199463600), vMatch.Groups[StringTable.ToOid(199463600)].Value)},
                {StringTable.ToOid(199467686), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199463649), vMatch.Groups[StringTable.ToOid(199463649)].Value)},
                {StringTable.ToOid(199467759), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199463481), vMatch.Groups[StringTable.ToOid(199463481)].Value)},
                {StringTable.ToOid(199468203), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199459164), vMatch.Groups[StringTable.ToOid(199459164)].Value)},
                {StringTable.ToOid(199470527), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199466306), vMatch.Groups[StringTable.ToOid(199466306)].Value)},
                {StringTable.ToOid(199467720), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199466750), vMatch.Groups[StringTable.ToOid(199466750)].Value)},
                {StringTable.ToOid(199468186), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199458854), vMatch.Groups[StringTable.ToOid(199458854)].Value)},
                {StringTable.ToOid(199470292), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199466555), vMatch.Groups[StringTable.ToOid(199466555)].Value)},
                {StringTable.ToOid(199468285), LookupLabel(ProductionLabelsExtended, StringTable.ToOid(199458902), vMatch.Groups[StringTable.ToOid(199458902)].Value)}
            };
        }

        /// <summary>
        /// Two-level lookup used by the four table-driven decoders. The section key selects an
        /// inner dictionary, and the captured code selects the label inside it. Both lookups use
        /// the default ordinal, case-sensitive string comparer.
        /// </summary>
        private static string LookupLabel(Dictionary<string, Dictionary<string, string>> dictionary,
            string dictionaryKey1, string dictionaryKey2)
        {
            // The || short-circuits, so the inner ContainsKey runs only after the section is known
            // to exist, and the indexer below cannot throw KeyNotFoundException. Only the
            // requested section is searched, so a code that exists in another section still gives
            // the fallback.
            if (!dictionary.ContainsKey(dictionaryKey1) ||
                !dictionary[dictionaryKey1].ContainsKey(dictionaryKey2))
            {
                // A section that is not found and a code that is not found both return this entry.
                // It is the same entry the "EEO" decoder's else branches use, so the caller cannot
                // tell which lookup failed.
                return StringTable.ToOid(199491046);
            }

            return dictionary[dictionaryKey1][dictionaryKey2];
        }
    }
}
