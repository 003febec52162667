/*
 * Copies the given MetricDefinition2 items into its own list at construction and hands that list
 * out.
 */
using System.Collections.Generic;

namespace RadioAdmin.ACS.ByLoopNum
{
	public sealed class ItemHolder
	{
		private readonly List<MetricDefinition2> items;

		public ItemHolder(IEnumerable<MetricDefinition2> definitions)
		{
			items = new List<MetricDefinition2>(definitions);
		}

		public List<MetricDefinition2> GetItems()
		{
			// Returns the held list itself rather than a copy, so callers' edits to it change this
			// holder.
			return items;
		}
	}
}
