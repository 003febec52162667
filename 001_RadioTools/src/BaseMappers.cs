/*
 * Defines seven fixed string-to-string tables, each built in a parameterless constructor and
 * passed whole to the ValueMapper base, so a mapper's behaviour comes only from the pairs it
 * supplies. Every key and value is produced at construction by StringTable.ToOid from an integer
 * id. Many key ids recur across the tables: 199489698 appears in six of them. That id is paired
 * with a different value id in each, so which mapper is chosen decides what a shared key maps to.
 * Only SecondaryValueMapper passes an extra string argument to the base.
 */
using System.Collections.Generic;

using JALVATRA.RadioTools.Devices.v2.Mappers;

/// <summary>
/// Largest table, 96 pairs. The pairs are added through a collection initializer, which calls
/// Dictionary.Add for each one. If two key ids resolved to the same string, the constructor would
/// throw ArgumentException, so any added or edited key must resolve to a string not already in the
/// table.
/// </summary>
sealed class PrimaryValueMapper : ValueMapper
{
    /// <summary>
    /// Every instance builds its own dictionary and makes 192 StringTable.ToOid calls, two per
    /// pair. Constructing the mapper repeatedly repeats all of that work.
    /// </summary>
    public PrimaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199363054), StringTable.ToOid(199365717) },
        { StringTable.ToOid(199465134), StringTable.ToOid(199365697) },
        { StringTable.ToOid(199489698), StringTable.ToOid(199366555) },
        { StringTable.ToOid(199489690), StringTable.ToOid(199366651) },
        { StringTable.ToOid(199489682), StringTable.ToOid(199366622) },
        { StringTable.ToOid(199489674), StringTable.ToOid(199366450) },
        { StringTable.ToOid(199489666), StringTable.ToOid(199366412) },
        { StringTable.ToOid(199489786), StringTable.ToOid(199366509) },
        { StringTable.ToOid(199489770), StringTable.ToOid(199366481) },
        { StringTable.ToOid(199465984), StringTable.ToOid(199366325) },
        { StringTable.ToOid(199490076), StringTable.ToOid(199366301) },
        { StringTable.ToOid(199490058), StringTable.ToOid(199366285) },
        { StringTable.ToOid(199490160), StringTable.ToOid(199366385) },
        { StringTable.ToOid(199490143), StringTable.ToOid(199366357) },
        { StringTable.ToOid(199490117), StringTable.ToOid(199366194) },
        { StringTable.ToOid(199360801), StringTable.ToOid(199366156) },
        { StringTable.ToOid(199360706), StringTable.ToOid(199366256) },
        { StringTable.ToOid(199360558), StringTable.ToOid(199366218) },
        { StringTable.ToOid(199360538), StringTable.ToOid(199365034) },
        { StringTable.ToOid(199475925), StringTable.ToOid(199365118) },
        { StringTable.ToOid(199361154), StringTable.ToOid(199365080) },
        { StringTable.ToOid(199361269), StringTable.ToOid(199364924) },
        { StringTable.ToOid(199364032), StringTable.ToOid(199364898) },
        { StringTable.ToOid(199363878), StringTable.ToOid(199364990) },
        { StringTable.ToOid(199363847), StringTable.ToOid(199364951) },
        { StringTable.ToOid(199363941), StringTable.ToOid(199364786) },
        { StringTable.ToOid(199363915), StringTable.ToOid(199364740) },
        { StringTable.ToOid(199363752), StringTable.ToOid(199364851) },
        { StringTable.ToOid(199363726), StringTable.ToOid(199364814) },
        { StringTable.ToOid(199363823), StringTable.ToOid(199364640) },
        { StringTable.ToOid(199462787), StringTable.ToOid(199364618) },
        { StringTable.ToOid(199462861), StringTable.ToOid(199364704) },
        { StringTable.ToOid(199365563), StringTable.ToOid(199365554) },
        { StringTable.ToOid(199365526), StringTable.ToOid(199365513) },
        { StringTable.ToOid(199365608), StringTable.ToOid(199365603) },
        { StringTable.ToOid(199365415), StringTable.ToOid(199365406) },
        { StringTable.ToOid(199365465), StringTable.ToOid(199365456) },
        { StringTable.ToOid(199365295), StringTable.ToOid(199365286) },
        { StringTable.ToOid(199365368), StringTable.ToOid(199365363) },
        { StringTable.ToOid(199365326), StringTable.ToOid(199365313) },
        { StringTable.ToOid(199365147), StringTable.ToOid(199365138) },
        { StringTable.ToOid(199365218), StringTable.ToOid(199365205) },
        { StringTable.ToOid(199368110), StringTable.ToOid(199368096) },
        { StringTable.ToOid(199368188), StringTable.ToOid(199368182) },
        { StringTable.ToOid(199368142), StringTable.ToOid(199368128) },
        { StringTable.ToOid(199367960), StringTable.ToOid(199367954) },
        { StringTable.ToOid(199368039), StringTable.ToOid(199368025) },
        { StringTable.ToOid(199367858), StringTable.ToOid(199367844) },
        { StringTable.ToOid(199367810), StringTable.ToOid(199367924) },
        { StringTable.ToOid(199367890), StringTable.ToOid(199367876) },
        { StringTable.ToOid(199367711), StringTable.ToOid(199367697) },
        { StringTable.ToOid(199367784), StringTable.ToOid(199367778) },
        { StringTable.ToOid(199368629), StringTable.ToOid(199368623) },
        { StringTable.ToOid(199368585), StringTable.ToOid(199368579) },
        { StringTable.ToOid(199368674), StringTable.ToOid(199368660) },
        { StringTable.ToOid(199368506), StringTable.ToOid(199368492) },
        { StringTable.ToOid(199368457), StringTable.ToOid(199368451) },
        { StringTable.ToOid(199368546), StringTable.ToOid(199368532) },
        { StringTable.ToOid(199368366), StringTable.ToOid(199368352) },
        { StringTable.ToOid(199368442), StringTable.ToOid(199368428) },
        { StringTable.ToOid(199368390), StringTable.ToOid(199368248) },
        { StringTable.ToOid(199368210), StringTable.ToOid(199368196) },
        { StringTable.ToOid(199368282), StringTable.ToOid(199368268) },
        { StringTable.ToOid(199367074), StringTable.ToOid(199367060) },
        { StringTable.ToOid(199367146), StringTable.ToOid(199367132) },
        { StringTable.ToOid(199478296), StringTable.ToOid(199366964) },
        { StringTable.ToOid(199366924), StringTable.ToOid(199366918) },
        { StringTable.ToOid(199367006), StringTable.ToOid(199366992) },
        { StringTable.ToOid(199366825), StringTable.ToOid(199366819) },
        { StringTable.ToOid(199366904), StringTable.ToOid(199366898) },
        { StringTable.ToOid(199366857), StringTable.ToOid(199366851) },
        { StringTable.ToOid(199366686), StringTable.ToOid(199366672) },
        { StringTable.ToOid(199366757), StringTable.ToOid(199366751) },
        { StringTable.ToOid(199367600), StringTable.ToOid(199367594) },
        { StringTable.ToOid(199367552), StringTable.ToOid(199367674) },
        { StringTable.ToOid(199367635), StringTable.ToOid(199367621) },
        { StringTable.ToOid(199367458), StringTable.ToOid(199367444) },
        { StringTable.ToOid(199367542), StringTable.ToOid(199367528) },
        { StringTable.ToOid(199367488), StringTable.ToOid(199367354) },
        { StringTable.ToOid(199478995), StringTable.ToOid(199367314) },
        { StringTable.ToOid(199367404), StringTable.ToOid(199367398) },
        { StringTable.ToOid(199367230), StringTable.ToOid(199367216) },
        { StringTable.ToOid(199367176), StringTable.ToOid(199367170) },
        { StringTable.ToOid(199367258), StringTable.ToOid(199367244) },
        { StringTable.ToOid(199370148), StringTable.ToOid(199370142) },
        { StringTable.ToOid(199370230), StringTable.ToOid(199370216) },
        { StringTable.ToOid(199370176), StringTable.ToOid(199370042) },
        { StringTable.ToOid(199370002), StringTable.ToOid(199369988) },
        { StringTable.ToOid(199370076), StringTable.ToOid(199370070) },
        { StringTable.ToOid(199369900), StringTable.ToOid(199369894) },
        { StringTable.ToOid(199369980), StringTable.ToOid(199369974) },
        { StringTable.ToOid(199369932), StringTable.ToOid(199369926) },
        { StringTable.ToOid(199369756), StringTable.ToOid(199369750) },
        { StringTable.ToOid(199369836), StringTable.ToOid(199369830) },
        { StringTable.ToOid(199370684), StringTable.ToOid(199370678) },
        { StringTable.ToOid(199370636), StringTable.ToOid(199370630) },
    }) { }
}

/// <summary>
/// Eight pairs. The key ids run from 199489666 to 199489786 and mostly match Primary's keys.
/// 199489778 is the exception, since Primary has no entry for it.
/// </summary>
sealed class SecondaryValueMapper : ValueMapper
{
    /// <summary>
    /// Unlike the other six, this constructor passes a second string, StringTable.ToOid(199491046),
    /// after the dictionary. The same id is also the value Quinary pairs with key 199465134, so
    /// both mappers use that string.
    /// </summary>
    public SecondaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199489698), StringTable.ToOid(199489762) },
        { StringTable.ToOid(199489690), StringTable.ToOid(199489743) },
        { StringTable.ToOid(199489682), StringTable.ToOid(199489593) },
        { StringTable.ToOid(199489674), StringTable.ToOid(199489583) },
        { StringTable.ToOid(199489666), StringTable.ToOid(199489564) },
        { StringTable.ToOid(199489786), StringTable.ToOid(199489554) },
        { StringTable.ToOid(199489778), StringTable.ToOid(199489661) },
        { StringTable.ToOid(199489770), StringTable.ToOid(199489641) },
    }, StringTable.ToOid(199491046))
    {}
}

sealed class TertiaryValueMapper : ValueMapper
{
    /// <summary>
    /// Two pairs only. Its value for key 199489698 is id 199369667, the same id Senary pairs with
    /// key 199489666. The two mappers therefore yield the same string from different keys.
    /// </summary>
    public TertiaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199465134), StringTable.ToOid(199350595) },
        { StringTable.ToOid(199489698), StringTable.ToOid(199369667) },
    }){}
}

sealed class QuaternaryValueMapper : ValueMapper
{
    /// <summary>
    /// Four pairs: key 199465134 followed by 199489698, 199489690 and 199489682, in the same order
    /// as the start of Primary's table. Each key is paired with a value id of its own.
    /// </summary>
    public QuaternaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199465134), StringTable.ToOid(199477041) },
        { StringTable.ToOid(199489698), StringTable.ToOid(199369639) },
        { StringTable.ToOid(199489690), StringTable.ToOid(199369621) },
        { StringTable.ToOid(199489682), StringTable.ToOid(199369610) },
    }){}
}

sealed class QuinaryValueMapper : ValueMapper
{
    /// <summary>
    /// Four pairs: keys 199465134, 199489682, 199489674 and 199489666. It skips 199489698 and
    /// 199489690, both of which appear in Primary, Secondary, Quaternary, Senary and Septenary.
    /// </summary>
    public QuinaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199465134), StringTable.ToOid(199491046) },
        { StringTable.ToOid(199489682), StringTable.ToOid(199346256) },
        { StringTable.ToOid(199489674), StringTable.ToOid(199346246) },
        { StringTable.ToOid(199489666), StringTable.ToOid(199347127) },
    }){}
}

sealed class SenaryValueMapper : ValueMapper
{
    /// <summary>
    /// Six pairs: key 199465134 plus the five ids from 199489698 down to 199489666. Its last value
    /// id, 199369667, is shared with Tertiary.
    /// </summary>
    public SenaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199465134), StringTable.ToOid(199372710) },
        { StringTable.ToOid(199489698), StringTable.ToOid(199372690) },
        { StringTable.ToOid(199489690), StringTable.ToOid(199372675) },
        { StringTable.ToOid(199489682), StringTable.ToOid(199372791) },
        { StringTable.ToOid(199489674), StringTable.ToOid(199372779) },
        { StringTable.ToOid(199489666), StringTable.ToOid(199369667) },
    }){}
}

sealed class SeptenaryValueMapper : ValueMapper
{
    /// <summary>
    /// Seven pairs. This is the only table besides Secondary with key 199489778. Like Secondary, it
    /// has no entry for 199465134.
    /// </summary>
    public SeptenaryValueMapper() : base(new Dictionary<string, string>()
    {
        { StringTable.ToOid(199489698), StringTable.ToOid(199374406) },
        { StringTable.ToOid(199489690), StringTable.ToOid(199373241) },
        { StringTable.ToOid(199489682), StringTable.ToOid(199373234) },
        { StringTable.ToOid(199489674), StringTable.ToOid(199475583) },
        { StringTable.ToOid(199489666), StringTable.ToOid(199373216) },
        { StringTable.ToOid(199489786), StringTable.ToOid(199373206) },
        { StringTable.ToOid(199489778), StringTable.ToOid(199373185) },
    }){}
}
