using System.Collections.Generic;
using System.Windows.Forms;

internal static partial class ControlTreeWalker
{
	/// <summary>
	/// Yields the control and then each child. Each child's own descendants come from
	/// DescendantControls.
	/// </summary>
	public static IEnumerable<Control> SelfAndDescendantControls(Control control)
	{
		yield return control;

		foreach (Control child in control.Controls)
		{
			yield return child;

			foreach (Control descendant in DescendantControls(child))
			{
				yield return descendant;
			}
		}
	}

	/// <summary>
	/// Yields every control below the given one, each child before its own descendants.
	/// </summary>
	public static IEnumerable<Control> DescendantControls(Control control)
	{
		foreach (Control child in control.Controls)
		{
			yield return child;

			foreach (Control descendant in DescendantControls(child))
			{
				yield return descendant;
			}
		}
	}
}
