using System.Collections.Generic;

/// <summary>A vendor and a model, written to JSON under the keys a template's data node uses for them.</summary>
internal sealed class VendorModelPair<TVendor, TModel> : Dictionary<string, object>
{
    public VendorModelPair(TVendor vendor, TModel model)
    {
        Add(StringTable.bpv(-2109468920), vendor);
        Add(StringTable.bpv(-2109468802), model);
    }
}
