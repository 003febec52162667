using System;
using Telerik.WinControls.UI;

public sealed partial class MainForm2
{
    private sealed partial class PageContext
    {
        /// <summary>
        /// Without a licence every page goes but the help page and the exit page.
        /// </summary>
        public bool ShouldRemove(RadPageViewPage candidate)
        {
            return candidate != page && candidate != owner.exitPage;
        }
    }

    private sealed partial class ShownContext
    {
        /// <summary>
        /// Settings or stored devices changed (AppContext.RefreshViews): the pages follow.
        /// </summary>
        public void HandleEvent(object sender, EventArgs e)
        {
            if (!owner.IsDisposed)
                owner.InvokeOnUiThread(owner.UpdatePages);
        }
    }
}
