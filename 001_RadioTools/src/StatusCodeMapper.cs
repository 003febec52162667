/*
 * Supplies the ValueMapper base with a fifty-pair string table, the largest among these mappers,
 * with both keys and values looked up through StringTable.ToOid by id.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Only the first and last keys, 199465134 and 199489786, come from the short run shared by most
/// tables here; the other keys are spread over several ranges. Six keys (199490076, 199475925,
/// 199363992, 199363823, 199365326, 199371810) also key AlarmMapper, and four (199490076,
/// 199490058, 199490160, 199490143) also key DiagnosticsMapper, each paired there with a different
/// value id.
/// </summary>
internal sealed class StatusCodeMapper
    : ValueMapper
{
    /// <summary>
    /// Every construction calls ToOid a hundred times and fills a new dictionary. The fifty key ids
    /// are all distinct, but if two of them returned the same string, the initializer's Add would
    /// throw ArgumentException and no mapper would be created. Entries can be added or changed
    /// without touching any other mapper, because this table is built from its own ids alone.
    /// </summary>
    public StatusCodeMapper()
        :
        base(new Dictionary<String, String>
        {
            { StringTable.ToOid(199465134), StringTable.ToOid(199369667) },
            { StringTable.ToOid(199490076), StringTable.ToOid(199369521) },
            { StringTable.ToOid(199490058), StringTable.ToOid(199369511) },
            { StringTable.ToOid(199490160), StringTable.ToOid(199369495) },
            { StringTable.ToOid(199490143), StringTable.ToOid(199369477) },
            { StringTable.ToOid(199360538), StringTable.ToOid(199369595) },
            { StringTable.ToOid(199475925), StringTable.ToOid(199369580) },
            { StringTable.ToOid(199361186), StringTable.ToOid(199369569) },
            { StringTable.ToOid(199361154), StringTable.ToOid(199369562) },
            { StringTable.ToOid(199361269), StringTable.ToOid(199369551) },
            { StringTable.ToOid(199361236), StringTable.ToOid(199369536) },
            { StringTable.ToOid(199361079), StringTable.ToOid(199369399) },
            { StringTable.ToOid(199361045), StringTable.ToOid(199369372) },
            { StringTable.ToOid(199361146), StringTable.ToOid(199369353) },
            { StringTable.ToOid(199361115), StringTable.ToOid(199369465) },
            { StringTable.ToOid(199364024), StringTable.ToOid(199369454) },
            { StringTable.ToOid(199363992), StringTable.ToOid(199369434) },
            { StringTable.ToOid(199364088), StringTable.ToOid(199369412) },
            { StringTable.ToOid(199364056), StringTable.ToOid(199369266) },
            { StringTable.ToOid(199364032), StringTable.ToOid(199369244) },
            { StringTable.ToOid(199363878), StringTable.ToOid(199369223) },
            { StringTable.ToOid(199363847), StringTable.ToOid(199369326) },
            { StringTable.ToOid(199363941), StringTable.ToOid(199369303) },
            { StringTable.ToOid(199363915), StringTable.ToOid(199369291) },
            { StringTable.ToOid(199363752), StringTable.ToOid(199372223) },
            { StringTable.ToOid(199363726), StringTable.ToOid(199372207) },
            { StringTable.ToOid(199363823), StringTable.ToOid(199372182) },
            { StringTable.ToOid(199462787), StringTable.ToOid(199372281) },
            { StringTable.ToOid(199462861), StringTable.ToOid(199372262) },
            { StringTable.ToOid(199365563), StringTable.ToOid(199372240) },
            { StringTable.ToOid(199365526), StringTable.ToOid(199372229) },
            { StringTable.ToOid(199365608), StringTable.ToOid(199372087) },
            { StringTable.ToOid(199365415), StringTable.ToOid(199372069) },
            { StringTable.ToOid(199365465), StringTable.ToOid(199372053) },
            { StringTable.ToOid(199365295), StringTable.ToOid(199372041) },
            { StringTable.ToOid(199365368), StringTable.ToOid(199372153) },
            { StringTable.ToOid(199365326), StringTable.ToOid(199372140) },
            { StringTable.ToOid(199365147), StringTable.ToOid(199372129) },
            { StringTable.ToOid(199365218), StringTable.ToOid(199372109) },
            { StringTable.ToOid(199371966), StringTable.ToOid(199371953) },
            { StringTable.ToOid(199371936), StringTable.ToOid(199371931) },
            { StringTable.ToOid(199371919), StringTable.ToOid(199371910) },
            { StringTable.ToOid(199372020), StringTable.ToOid(199372015) },
            { StringTable.ToOid(199372003), StringTable.ToOid(199371994) },
            { StringTable.ToOid(199371983), StringTable.ToOid(199371974) },
            { StringTable.ToOid(199371829), StringTable.ToOid(199371820) },
            { StringTable.ToOid(199371810), StringTable.ToOid(199371797) },
            { StringTable.ToOid(199371787), StringTable.ToOid(199371778) },
            { StringTable.ToOid(199371894), StringTable.ToOid(199371881) },
            { StringTable.ToOid(199489786), StringTable.ToOid(199371871) }
        })
    {
    }
}
