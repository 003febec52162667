// Stand-in for Lextm.SharpSnmpLib, written for this project (the library is served by no
// registry). The MIB types the application names; it parses no MIB files through them.
using System;

namespace Lextm.SharpSnmpLib.Mib
{
    /// <summary>A node of a MIB tree.</summary>
    public class Definition { }

    /// <summary>A type assignment of a MIB module.</summary>
    public interface ITypeAssignment { }

    public sealed class MibException : Exception
    {
        public MibException(string message) : base(message) { }
    }
}
