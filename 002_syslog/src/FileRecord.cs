using System.Collections.Generic;

/// <summary>
/// The head of an exported file, written to JSON as one object: what the file is, when it was
/// made, and the data node, which readers find under the same key as a template's data node.
/// </summary>
internal sealed class FileRecord<TKind, TDate, TData> : Dictionary<string, object>
{
    public FileRecord(TKind kind, TDate date, TData data)
    {
        Add("kind", kind);
        Add("date", date);
        Add(StringTable.bpv(-2109461593), data);
    }
}
