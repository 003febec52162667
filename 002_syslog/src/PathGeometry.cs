using System.Collections.Generic;
using System.Drawing;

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
					yield return guw(start, end, gvj(endState), bounds);

				if (startState != ContainmentState.Within)
					yield return guw(start, end, gvj(startState), bounds);
			}

			if (startState == ContainmentState.Within)
				yield return start.ccu();
		}
	}
}
