/*
 * Narrowband radio models, with Unknown at 0 and NotSupported at 6.
 */
namespace JALVATRA.RadioTools.Constants
{
    public enum NarrowbandModel
    {
        Unknown = 0,
        TransNET = 1,
        SDx = 2,
        x810 = 3,
        x710 = 4,
        x790 = 5,
        NotSupported = 6
    }
}
