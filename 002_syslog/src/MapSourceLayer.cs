using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
        var holder = new ImageHolder();
        holder.Image(Image.FromStream(new MemoryStream(Download(new Uri(url)))));
        return holder;
    }

    /// <summary>
    /// An http address is read over a socket of its own: Mono's WebClient waits for thread-pool
    /// work, and the map's tile workers fill the pool. Other schemes go through WebClient.
    /// </summary>
    private static byte[] Download(Uri uri)
    {
        if (uri.Scheme != Uri.UriSchemeHttp)
        {
            using (var client = new WebClient())
            {
                return client.DownloadData(uri);
            }
        }
        using (var tcp = new TcpClient(uri.Host, uri.Port))
        using (var stream = tcp.GetStream())
        using (var response = new MemoryStream())
        {
            byte[] request = Encoding.ASCII.GetBytes("GET " + uri.PathAndQuery + " HTTP/1.0\r\nHost: " + uri.Authority + "\r\nConnection: close\r\n\r\n");
            stream.Write(request, 0, request.Length);
            stream.CopyTo(response);
            byte[] data = response.ToArray();
            string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 1024));
            int body = head.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (body < 0 || head.Split(' ').ElementAtOrDefault(1) != "200")
            {
                throw new WebException("The tile server answered " + head.Split('\r')[0]);
            }
            return data.Skip(body + 4).ToArray();
        }
    }
}
