/*
 * Flags enum of radio capabilities; values are powers of two, so several can be combined in one
 * value.
 */
using System;

namespace JALVATRA.RadioTools.Common
{
    [Flags]
    public enum RadioFeature
    {
        None = 0,
        Editable = 1,
        Deletable = 2,
        SupportsBackup = 4
    }
}
