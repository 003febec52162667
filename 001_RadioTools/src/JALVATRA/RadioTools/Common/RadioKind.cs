/*
 * Radio families numbered 0 to 15 without gaps, plus Serial at 255 and WLAN at 256; Unknown is 0
 * and therefore the default value.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum RadioKind
    {
        Unknown = 0,
        Narrowband = 1,
        LanExtended = 2,
        FreeWave = 3,
        Ubiquiti = 4,
        FreeWaveSerial = 5,
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit.
        /// </summary>
        _4RF = 6,
        SierraWireless = 7,
        Radwin = 8,
        Intrepid = 9,
        Cambium = 10,
        Cradlepoint = 11,
        MimoMax = 12,
        Ondas = 13,
        Microhard = 14,
        XetaWave = 15,
        Serial = 255,
        WLAN = 256
    }
}
