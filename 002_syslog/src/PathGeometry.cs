using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

internal static partial class PathGeometry
{
	private sealed partial class PointSequence
	{
		/// <summary>
		/// Yields the crossing into bounds at the end side before the start side, then the start
		/// point itself only if it lies within bounds.
		/// </summary>
		internal IEnumerable<PointF> GetBoundedPoints(ContainmentState startState, ContainmentState endState, Item start, Item end, RectangleF bounds)
		{
			if (startState != endState) {
				if (endState != ContainmentState.Within)
					yield return CrossingPoint(start, end, FirstCrossedSide(endState), bounds);

				if (startState != ContainmentState.Within)
					yield return CrossingPoint(start, end, FirstCrossedSide(startState), bounds);
			}

			if (startState == ContainmentState.Within)
				yield return start.ccu();
		}

		/// <summary>
		/// The one side to cut against for a point outside the bounds, left and right first.
		/// </summary>
		private static ContainmentState FirstCrossedSide(ContainmentState state)
		{
			foreach (var side in new[] { ContainmentState.Left, ContainmentState.Right, ContainmentState.Above, ContainmentState.Below })
				if ((state & side) != 0)
					return side;
			return ContainmentState.Within;
		}

		/// <summary>
		/// Where the line from start to end crosses the given side of the bounds.
		/// </summary>
		private static PointF CrossingPoint(Item start, Item end, ContainmentState side, RectangleF bounds)
		{
			PointF a = start.ccu(), b = end.ccu();
			if (side == ContainmentState.Left || side == ContainmentState.Right) {
				float x = side == ContainmentState.Left ? bounds.Left : bounds.Right;
				return new PointF(x, a.Y + (x - a.X) / (b.X - a.X) * (b.Y - a.Y));
			}
			float y = side == ContainmentState.Above ? bounds.Top : bounds.Bottom;
			return new PointF(a.X + (y - a.Y) / (b.Y - a.Y) * (b.X - a.X), y);
		}
	}

	public static double CalcDistance(PointF a, PointF b)
	{
		double dx = a.X - b.X, dy = a.Y - b.Y;
		return Math.Sqrt(dx * dx + dy * dy);
	}

	/// <summary>
	/// Maps value linearly from [fromLimit, toLimit] onto [fromValue, toValue], clamped at both ends.
	/// </summary>
	public static double AdaptValue(double fromValue, double toValue, double fromLimit, double toLimit, double value)
	{
		double t = Math.Max(0, Math.Min(1, (value - fromLimit) / (toLimit - fromLimit)));
		return fromValue + (toValue - fromValue) * t;
	}

	public static IEnumerable<PointF> ToPointsOnCircle(float centerX, float centerY, float radius, int count)
	{
		for (int i = 0; i < count; i++)
		{
			double angle = 2 * Math.PI * i / count;
			yield return new PointF(centerX + (float)(radius * Math.Cos(angle)), centerY + (float)(radius * Math.Sin(angle)));
		}
	}

	/// <summary>
	/// The smallest rectangle holding all points.
	/// </summary>
	public static RectangleF ToRectangle(IEnumerable<PointF> points)
	{
		var list = points.ToList();
		float left = list.Min(p => p.X), top = list.Min(p => p.Y);
		return new RectangleF(left, top, list.Max(p => p.X) - left, list.Max(p => p.Y) - top);
	}

	/// <summary>
	/// Grid corners from (left, top) to (right, bottom) in steps, indexed [column, row].
	/// </summary>
	public static PointF[,] ToCoordinates(float left, float top, float stepX, float stepY, float right, float bottom)
	{
		int columns = (int)Math.Ceiling((right - left) / stepX) + 1;
		int rows = (int)Math.Ceiling((bottom - top) / stepY) + 1;
		var grid = new PointF[columns, rows];
		for (int col = 0; col < columns; col++)
			for (int row = 0; row < rows; row++)
				grid[col, row] = new PointF(left + col * stepX, top + row * stepY);
		return grid;
	}

	/// <summary>
	/// The reading at each grid corner: the value of the nearest point, or else the inverse
	/// square distance weighted mean of all points, kept within [minValue, maxValue]. Points
	/// without a reading (infinite or NaN) take no part.
	/// </summary>
	public static Item[,] GetRelativeGrid(PointF[,] coordinates, List<Item> points, double minValue, double maxValue, bool nearestOnly)
	{
		var valid = points.Where(p => !double.IsInfinity(p.Distance) && !double.IsNaN(p.Distance)).ToList();
		var grid = new Item[coordinates.GetLength(0), coordinates.GetLength(1)];
		for (int col = 0; col < grid.GetLength(0); col++)
			for (int row = 0; row < grid.GetLength(1); row++)
			{
				PointF corner = coordinates[col, row];
				double value = minValue;
				if (valid.Count > 0)
				{
					double sum = 0, weights = 0;
					Item nearest = null;
					double nearestDistance = double.MaxValue;
					foreach (var point in valid)
					{
						double d = CalcDistance(corner, point.PointF);
						if (d < nearestDistance) { nearestDistance = d; nearest = point; }
						double w = 1 / Math.Max(d * d, 1e-6);
						sum += w * point.Distance;
						weights += w;
					}
					value = nearestOnly ? nearest.Distance : sum / weights;
				}
				grid[col, row] = new Item(corner, Math.Max(minValue, Math.Min(maxValue, value)));
			}
		return grid;
	}

	/// <summary>
	/// The square of the grid cell at (col, row) when the mean of its four corner readings lies in
	/// [lower, upper); null otherwise.
	/// </summary>
	public static IEnumerable<PointF[]> GetRelativeEdgesFromSquare(Item[,] grid, int col, int row, double lower, double upper)
	{
		Item[] corners = { grid[col, row], grid[col + 1, row], grid[col + 1, row + 1], grid[col, row + 1] };
		double mean = corners.Average(c => c.Distance);
		yield return mean >= lower && mean < upper ? corners.Select(c => c.PointF).ToArray() : null;
	}
}

/// <summary>
/// Where a point lies against a rectangle: inside, or beyond one or two of its sides.
/// </summary>
[Flags]
internal enum ContainmentState
{
	Within = 0,
	Left = 1,
	Right = 2,
	Above = 4,
	Below = 8
}
