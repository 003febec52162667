/*
 * Maps a device function code to display text: only the string "2" gives continuous mode, and
 * anything else, null included, gives slot mode.
 */
using JALVATRA.RadioTools.Constants;

namespace JALVATRA.RadioTools.Devices
{
    public static class iNETHelper
    {
        #region Functions

        public static string DeviceFunctionToString(string functionValue)
        {
            if (functionValue == "2")
                return Messages.ContinuousMode;
            else
                return Messages.SlotMode;
        }
        #endregion
    }
}
