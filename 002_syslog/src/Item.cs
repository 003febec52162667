using System;
using System.Drawing;

/// <summary>
/// A survey point on the map: its pixel position and the reading taken there (the signal level,
/// negative infinity where there was none). Two items are equal when both match, so the heat map
/// keeps its drawing while the points stay the same.
/// </summary>
public class Item : IEquatable<Item>
{
    public Item(PointF pointF, double distance)
    {
        PointF = pointF;
        Distance = distance;
    }

    public PointF PointF { get; }

    public double Distance { get; }

    public PointF ccu()
    {
        return PointF;
    }

    public double jjl()
    {
        return Distance;
    }

    public bool Equals(Item other)
    {
        return other != null && PointF == other.PointF && Distance.Equals(other.Distance);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as Item);
    }

    public override int GetHashCode()
    {
        return PointF.GetHashCode() ^ Distance.GetHashCode();
    }
}
