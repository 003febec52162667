/*
 * Docks one form or control as the sole child of a container, lays out controls in a row, refills
 * a drop-down list while keeping its selection, and runs work on a control's UI thread. It also
 * walks a control tree to find descendants and checks whether one control lies below another. When
 * a form is docked, any other forms already in the container are closed before the container is
 * cleared.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Telerik.WinControls.UI;

#endregion

internal static partial class ControlExtensions {
	/// <summary>
	/// Embeds the child as the container's only control. Any other forms already in the container
	/// are closed first, and then all of its controls are removed.
	/// </summary>
	public static void DockControl(this Control container, Control child, DockStyle dock) {
		// A form must stop being top-level and lose its border before it can sit inside another
		// control; other kinds of control are added as they are.
		if(child != null) {
			if(child is RadForm) {
				RadForm radForm = child as RadForm;
				if(radForm != null) {
					radForm.TopLevel = false;
					radForm.FormBorderStyle = FormBorderStyle.None;
				}
			} else
			if(child is Form) {
				Form form = child as Form;
				if(form != null) {
					form.TopLevel = false;
					form.FormBorderStyle = FormBorderStyle.None;
				}
			}
		}

		// Clear only detaches controls, so forms other than the child are closed here first.
		foreach(var existing in container.Controls) {
			var existingForm = existing as Form;
			// A kept form docked again (AppContext's form cache) stays open.
			if(existingForm != null && existingForm != child) {
				existingForm.Close();
			}
		}

		container.Controls.Clear();
		container.Controls.Add(child);
		child.Dock = dock;
		// CreateControl forces the handle to exist before the child is made visible.
		child.CreateControl();
		child.Visible = true;
	}

	public static void DockControlFill(this Control container, Control child) { DockControl(container, child, DockStyle.Fill); }

	public static IEnumerable<Control> GetDescendantControls(this Control control) {
		return ControlTreeWalker.DescendantControls(control);
	}

	public static void ArrangeHorizontallyArray(int spacing, Control[] controls) { ArrangeHorizontally(spacing, controls.AsEnumerable()); }

	public static void ArrangeHorizontally(int spacing, IEnumerable<Control> controls) {
		// Count() enumerates the sequence, and fewer than two controls leave nothing to arrange.
		if(controls.Count() < 2) {
			return;
		}

		// The first control's Left anchors the row; with spacing 5, first at 10 and widths 40 and
		// 60, the controls go to 10 and 55, and a third would go to 120. A control that is created
		// but hidden is skipped and leaves no gap.
		int left = controls.First().Left;
		foreach(var control in controls) {
			if(!control.Created || control.Visible) {
				control.Left = left;
				left += control.Width + spacing;
			}
		}
	}

	public static void ReplaceItems(RadDropDownList dropDownList, IEnumerable<String> items) {
		string selectedText = null;
		// Clear drops the selection, so the selected text is remembered and looked up again among
		// the new items.
		if(dropDownList.SelectedIndex != -1) {
			selectedText = dropDownList.Items[dropDownList.SelectedIndex].Text;
		}
		dropDownList.Items.Clear();
		dropDownList.Items.AddRange(items);
		if(selectedText != null) {
			dropDownList.SelectedIndex = dropDownList.Items.IndexOf(selectedText);
		}
	}

	/// <summary>
	/// Finds a non-public instance method by a name from the string table and calls it with true as
	/// its single argument.
	/// </summary>
	public static void InvokeNonPublicMethod(Control control) {
		MethodInfo method = control.GetType().GetMethod(StringTable.Get(-2109220360), BindingFlags.NonPublic | BindingFlags.Instance);
		method.GetParameters();
		method.Invoke(control, new object[]{true});
	}

	public static void InvokeOnUiThread(this Control control, Action action) {
		// Invoke blocks until the UI thread has run the action; on the UI thread the action runs
		// directly.
		if(control.InvokeRequired) {
			control.Invoke(action);
		} else {
			action.Invoke();
		}
	}

	/// <summary>
	/// Starts from the control's parent, so a control is never its own descendant; a null ancestor
	/// makes the walk reach the root and return true.
	/// </summary>
	public static bool IsDescendantOf(this Control ancestor, Control control) {
		Control current = control.Parent;
		while(current != null && current != ancestor) {
			current = current.Parent;
		}

		return current == ancestor;
	}
}
