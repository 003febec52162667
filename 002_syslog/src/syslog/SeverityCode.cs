/*
 * Syslog severity levels 0 (Emergency) to 7 (Debug), numbered as in the syslog standard, plus None
 * at -1.
 */
namespace syslog
{
    using System;

    [Serializable]
    public enum SeverityCode
    {
        None = -1,
        Emergency = 0,
        Alert = 1,
        Critical = 2,
        Error = 3,
        Warning = 4,
        Notice = 5,
        Informational = 6,
        Debug = 7,
    }
}
