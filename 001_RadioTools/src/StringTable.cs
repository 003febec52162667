using System.Globalization;

// Stand-in for the program's string table, which is not part of the sources:
// every id is answered with its own invariant decimal text; nothing is decoded.
public static class StringTable
{
    public static string ToOid(int id) => id.ToString(CultureInfo.InvariantCulture);

    public static string bpv(int id) => id.ToString(CultureInfo.InvariantCulture);

    public static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);

    public static string GetString(int id) => id.ToString(CultureInfo.InvariantCulture);
}
