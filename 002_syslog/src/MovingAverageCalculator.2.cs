/*
 * Computes a centred moving average over an odd-sized window, keeping a running sum and count of
 * finite values only. Points that are NaN or infinite are passed through unchanged.
 */
using System;
using System.Collections.Generic;

internal static class MovingAverageCalculator
{
	public static IEnumerable<Item> MovingAverage(int numberOfPeriods, IList<Item> originalPoints, float limit)
	{
		if (numberOfPeriods > originalPoints.Count)
			throw new ArgumentException(StringTable.bpv(-2109218390), StringTable.bpv(-2109352746));

		if (numberOfPeriods < 3 || numberOfPeriods % 2 == 0)
			throw new InvalidOperationException(StringTable.bpv(-2109218334));

		// With 5 periods, the half-width is 2 and the count starts at 3, for indices 0 to 2.
		int avgPeriodsCount = numberOfPeriods / 2;
		int medianPointIndex = avgPeriodsCount + 1;

		double sum = 0;
		for (int i = 0; i <= avgPeriodsCount; i++) {
			double value = originalPoints[i].jjl();
			if (Double.IsNaN(value) || Double.IsInfinity(value)) {
				medianPointIndex--;
				continue;
			}
			sum += value;
		}

		int index = 0;
		while (index < originalPoints.Count) {
			yield return !Double.IsNaN(originalPoints[index].jjl()) && !Double.IsInfinity(originalPoints[index].jjl())
				? new Item(originalPoints[index].ccu(), Math.Round(sum / medianPointIndex))
				: originalPoints[index];

			index++;
			bool atStart = index <= avgPeriodsCount;
			bool atEnd = index >= originalPoints.Count - avgPeriodsCount;

			// At index 3 with 5 periods, index 0 leaves the window and index 5 enters it. Near the
			// end, no point enters, so the window shrinks.
			if (!atStart) {
				Item leaving = originalPoints[index - avgPeriodsCount - 1];
				if (!Double.IsNaN(leaving.jjl()) && !Double.IsInfinity(leaving.jjl())) {
					sum -= leaving.jjl();
					medianPointIndex--;
				}
			}

			if (!atEnd) {
				Item entering = originalPoints[index + avgPeriodsCount];
				if (!Double.IsNaN(entering.jjl()) && !Double.IsInfinity(entering.jjl())) {
					sum += entering.jjl();
					medianPointIndex++;
				}
			}
		}
	}
}
