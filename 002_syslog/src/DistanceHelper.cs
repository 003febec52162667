/*
 * Computes squared Euclidean distances in integer coordinates from a point to a line segment, a
 * rectangle or another point. Leaving out the square root keeps the math in integers while keeping
 * the order of distances, so results can be compared with each other or with a squared limit. The
 * rectangle and point overloads are extension methods, and the rectangle case hands its corner
 * regions to PointDistanceSquared.
 */
using System.Drawing;
using System;

internal static class DistanceHelper
{
    /// <summary>
    /// Projects the point onto the segment's line with t = dot / len_sq, clamps t to the segment
    /// and measures to that nearest point. For point (5,5) and segment (0,0)-(10,0): dot 50, len_sq
    /// 100, t 0.5, nearest point (5,0), result 25.
    /// </summary>
    public static int SegmentDistanceSquared(int ptX, int ptY, int lnX1, int lnY1, int lnX2, int lnY2)
    {
        int ptLnDiffX = ptX - lnX1;
        int ptLnDiffY = ptY - lnY1;

        int lnDiffX = lnX2 - lnX1;
        int lnDiffY = lnY2 - lnY1;

        int dot = ptLnDiffX * lnDiffX + ptLnDiffY * lnDiffY;
        int len_sq = lnDiffX * lnDiffX + lnDiffY * lnDiffY;

        // Starting at -1 means a zero-length segment takes the first branch and measures to its
        // single end point.
        double param = -1;

        if (len_sq != 0) //in case of 0 length line
            param = (double)dot / len_sq;

        int xx, yy;

        if (param < 0)
        {
            xx = lnX1;
            yy = lnY1;
        }
        else if (param > 1)
        {
            xx = lnX2;
            yy = lnY2;
        }
        else
        {
            // The nearest point is rounded to whole units, so the result can differ slightly from
            // the exact distance.
            xx = lnX1 + (int)Math.Round(param * lnDiffX);
            yy = lnY1 + (int)Math.Round(param * lnDiffY);
        }

        int ptXDiff = ptX - xx;
        int ptYDiff = ptY - yy;

        return (ptXDiff * ptXDiff) + (ptYDiff * ptYDiff);
    }
    //----------------------------------------------------------------------
    public static int RectangleDistanceSquared(this Rectangle rect, Point point)
    {
        // Splits the plane into nine regions around the rectangle. Outside a corner the distance
        // is to that corner, beside an edge only one axis counts, and inside or on the border it
        // is 0. For rectangle (0,0,10,10) and point (13,14), X > Right and Y > Bottom, so the
        // corner (10,10) gives 9 + 16 = 25.
        if (point.X < rect.Left)
        {
            if (point.Y < rect.Top)
                return PointDistanceSquared(point, rect.Left, rect.Top);
            else if (point.Y > rect.Bottom)
                return PointDistanceSquared(point, rect.Left, rect.Bottom);
            else
                return (rect.Left - point.X) * (rect.Left - point.X);
        }
        else if (point.X > rect.Right)
        {
            if (point.Y < rect.Top)
                return PointDistanceSquared(point, rect.Right, rect.Top);
            else if (point.Y > rect.Bottom)
                return PointDistanceSquared(point, rect.Right, rect.Bottom);
            else
                return (point.X - rect.Right) * (point.X - rect.Right);
        }
        else
        {
            if (point.Y < rect.Top)
                return (rect.Top - point.Y) * (rect.Top - point.Y);
            else if (point.Y > rect.Bottom)
                return (point.Y - rect.Bottom) * (point.Y - rect.Bottom);
            else
                return 0;
        }
    }
    //----------------------------------------------------------------------
    public static int PointDistanceSquared(this Point pt, int x, int y)
    {
        int ptXDiff = pt.X - x;
        int ptYDiff = pt.Y - y;
        return (ptXDiff * ptXDiff) + (ptYDiff * ptYDiff);
    }
    //----------------------------------------------------------------------
    public static int PointDistanceSquared(this Point pt, Point other)
    {
        return PointDistanceSquared(pt, other.X, other.Y);
    }
}
