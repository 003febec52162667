/*
 * Lazily builds one point per adjacent item pair, walking backward from the last item by step, so
 * fewer than two items yield nothing.
 */
using System.Collections.Generic;

internal static class MovingAverageCalculator {
	#region Public methods

	public static IEnumerable<Item> CreateSequence(IList<Item> items, int step, float weight) {
		for (int i = items.Count - 1; i >= 1; i -= step) {
			double x = (items[i - 1].ahq + items[i].ahq) / 2.0;
			// The weight applies to the later item, so 0.8 gives 0.8 × current + 0.2 × previous.
			double y = items[i].alc * weight + (1 - weight) * items[i - 1].alc;
			yield return new Item(x, y);
		}
	}

	#endregion Public methods
}
