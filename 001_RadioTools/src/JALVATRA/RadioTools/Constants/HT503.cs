// Texts read through StringTable with ids of this project's own, as in Messages.cs.
namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Labels of the HT503 setting mappers (HT503ValueMappers.cs).
    /// </summary>
    public static class HT503
    {
        /// <summary>
        /// Texts shown for the HT503 setting codes.
        /// </summary>
        public static class MessageValues
        {
            /// <summary>
            /// Ids run from 199600098 to 199600130 in declaration order. They sit between the
            /// ranges of Messages.cs (up to 199600085) and OID.cs (from 199600138), so a new label
            /// needs an id outside all three.
            /// </summary>
            public static readonly string IEEE_802_11n = StringTable.ToOid(199600098);
            public static readonly string _11n_disabled = StringTable.ToOid(199600099);
            public static readonly string GlobalML205 = StringTable.ToOid(199600100);
            public static readonly string Auto_Normally_Closed = StringTable.ToOid(199600101);
            public static readonly string Auto_Normally_Open = StringTable.ToOid(199600102);
            public static readonly string Manual_Normally_Closed = StringTable.ToOid(199600103);
            public static readonly string Manual_Normally_Open = StringTable.ToOid(199600104);
            public static readonly string Only_N1_Closed = StringTable.ToOid(199600105);
            public static readonly string Only_N1_Open = StringTable.ToOid(199600106);
            public static readonly string Only_N2_Closed = StringTable.ToOid(199600107);
            /// <summary>
            /// A separate id from Messages.Only_N2_Open (199600074), so the two members are not
            /// interchangeable. Comparing a mapper's output against the wrong one fails to match.
            /// </summary>
            public static readonly string Only_N2_Open = StringTable.ToOid(199600108);
            public static readonly string Only_P3_Closed = StringTable.ToOid(199600109);
            public static readonly string Only_P3_Open = StringTable.ToOid(199600110);
            public static readonly string Only_P4_Closed = StringTable.ToOid(199600111);
            public static readonly string Only_P4_Open = StringTable.ToOid(199600112);
            /// <summary>
            /// Each O-number has a C and a D entry on consecutive ids, C first: O1C is 199600113
            /// and O1D is 199600114.
            /// </summary>
            public static readonly string O1C = StringTable.ToOid(199600113);
            public static readonly string O1D = StringTable.ToOid(199600114);
            public static readonly string O2C = StringTable.ToOid(199600115);
            public static readonly string O2D = StringTable.ToOid(199600116);
            public static readonly string O5C = StringTable.ToOid(199600117);
            public static readonly string O5D = StringTable.ToOid(199600118);
            public static readonly string O6C = StringTable.ToOid(199600119);
            public static readonly string O6D = StringTable.ToOid(199600120);
            public static readonly string O7C = StringTable.ToOid(199600121);
            public static readonly string O7D = StringTable.ToOid(199600122);
            public static readonly string O8C = StringTable.ToOid(199600123);
            public static readonly string O8D = StringTable.ToOid(199600124);
            public static readonly string O9C = StringTable.ToOid(199600125);
            public static readonly string O9D = StringTable.ToOid(199600126);
            public static readonly string O10C = StringTable.ToOid(199600127);
            public static readonly string O10D = StringTable.ToOid(199600128);
            public static readonly string O11C = StringTable.ToOid(199600129);
            public static readonly string O11D = StringTable.ToOid(199600130);
        }
    }
}
