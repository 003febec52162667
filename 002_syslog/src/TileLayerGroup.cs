using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Tile sources tried in turn: a tile comes from the first source that gives one; a source that
/// fails or gives none passes to the next.
/// </summary>
public sealed class TileLayerGroup : ImageProvider
{
    private readonly List<CacheOwner> layers;

    public TileLayerGroup(IEnumerable<CacheOwner> layers)
    {
        this.layers = layers.ToList();
    }

    public override string GetName()
    {
        return string.Join("+", layers.Select(l => l.GetDescription()));
    }

    public override ImageHolder GetImage(PagerState state)
    {
        foreach (var layer in layers)
        {
            try
            {
                var holder = layer.Process(state);
                if (holder?.Image() != null)
                {
                    return holder;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        return null;
    }
}
