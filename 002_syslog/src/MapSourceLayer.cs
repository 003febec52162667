using System;
using System.Drawing;
using System.IO;
using System.Net;
using JALVATRA.RadioTools.Common;

/// <summary>
/// Map tiles from the tile server the settings name (UI_MapTileUrl in ra-defaults.ini), whose
/// {layer}, {z}, {x} and {y} are replaced by the tile's layer name, level, column and row. A tile
/// that cannot be had throws, so the next source of a layer group takes its place.
/// </summary>
public sealed class MapSourceLayer : ImageProvider
{
    private readonly string name;

    public MapSourceLayer(string name)
    {
        this.name = name;
    }

    public override string GetName()
    {
        return name;
    }

    public override ImageHolder GetImage(PagerState state)
    {
        string url = DefaultSettings.Instance.UI.MapTileUrl;
        if (string.IsNullOrWhiteSpace(url))
        {
            throw new InvalidOperationException("No map tile address is set (UI_MapTileUrl).");
        }
        url = url.Replace("{layer}", state.GetContext().ToString())
            .Replace("{z}", state.GetTotalPages().ToString())
            .Replace("{x}", state.GetPageIndex().ToString())
            .Replace("{y}", state.GetPageSize().ToString());
        using (var client = new WebClient())
        {
            var holder = new ImageHolder();
            holder.Image(Image.FromStream(new MemoryStream(client.DownloadData(url))));
            return holder;
        }
    }
}
