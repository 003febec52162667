namespace syslog
{
    using System;

    /// <summary>
    /// Originating facility of a syslog message: the priority divided by 8. -1 marks no facility;
    /// 0 to 23 follow the syslog facility order.
    /// </summary>
    [Serializable]
    public enum FacilityCode
    {
        None = -1,
        Kernel = 0,
        User = 1,
        Mail = 2,
        Daemon = 3,
        Auth = 4,
        Syslog = 5,
        Printer = 6,
        News = 7,
        Uucp = 8,
        Clock = 9,
        AuthPriv = 10,
        Ftp = 11,
        Ntp = 12,
        Audit = 13,
        Alert = 14,
        Cron = 15,
        Local0 = 16,
        Local1 = 17,
        Local2 = 18,
        Local3 = 19,
        Local4 = 20,
        Local5 = 21,
        Local6 = 22,
        Local7 = 23,
    }
}
