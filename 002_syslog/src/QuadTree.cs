using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Spatial index of the heat map's points: each region holds up to eight points before it splits
/// into four; GetObjects finds the point nearest to a position.
/// </summary>
internal sealed class QuadTree<T> where T : Item
{
    private const int Capacity = 8;
    private const int MaxDepth = 8;
    private readonly RectangleF bounds;
    private readonly int depth;
    private readonly List<Node> nodes = new List<Node>();
    private QuadTree<T>[] children;

    public QuadTree(Rectangle bounds) : this(bounds, 0)
    {
    }

    private QuadTree(RectangleF bounds, int depth)
    {
        this.bounds = bounds;
        this.depth = depth;
    }

    public void Add(T item)
    {
        var child = children?.FirstOrDefault(c => c.bounds.Contains(item.PointF));
        if (child != null)
        {
            child.Add(item);
            return;
        }
        nodes.Add(new Node(item));
        if (children == null && nodes.Count > Capacity && depth < MaxDepth)
        {
            float w = bounds.Width / 2, h = bounds.Height / 2;
            children = new[]
            {
                new QuadTree<T>(new RectangleF(bounds.X, bounds.Y, w, h), depth + 1),
                new QuadTree<T>(new RectangleF(bounds.X + w, bounds.Y, w, h), depth + 1),
                new QuadTree<T>(new RectangleF(bounds.X, bounds.Y + h, w, h), depth + 1),
                new QuadTree<T>(new RectangleF(bounds.X + w, bounds.Y + h, w, h), depth + 1)
            };
            var held = nodes.ToList();
            nodes.Clear();
            held.ForEach(n => Add(n.Data));
        }
    }

    /// <summary>
    /// The node of the nearest point, or null when the tree is empty.
    /// </summary>
    public Node GetObjects(Point point)
    {
        Node best = null;
        double bestDistance = double.MaxValue;
        Search(point, ref best, ref bestDistance);
        return best;
    }

    private void Search(PointF point, ref Node best, ref double bestDistance)
    {
        // A region farther away than the best point so far cannot hold a nearer one.
        double dx = Math.Max(0, Math.Max(bounds.Left - point.X, point.X - bounds.Right));
        double dy = Math.Max(0, Math.Max(bounds.Top - point.Y, point.Y - bounds.Bottom));
        if (nodes.Count == 0 && children == null || Math.Sqrt(dx * dx + dy * dy) > bestDistance && depth > 0)
        {
            return;
        }
        foreach (var node in nodes)
        {
            double distance = PathGeometry.CalcDistance(point, node.Data.PointF);
            if (distance < bestDistance)
            {
                bestDistance = distance;
                best = node;
            }
        }
        if (children != null)
        {
            foreach (var child in children)
            {
                child.Search(point, ref best, ref bestDistance);
            }
        }
    }

    public sealed class Node
    {
        public Node(T data)
        {
            Data = data;
        }

        public T Data { get; }
    }
}
