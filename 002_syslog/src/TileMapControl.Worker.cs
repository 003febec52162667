using System.ComponentModel;

public sealed partial class TileMapControl
{
    /// <summary>
    /// One tile request of the background worker: the tile is read from the map's tile loader on
    /// the worker thread (x, y and level as page index, size and total) and drawn on the UI thread
    /// when the worker completes. A tile that fails to load is left out.
    /// </summary>
    private sealed partial class TileWorkerContext
    {
        private ConnectionEventArgs request;

        public void OnDoWork(object sender, DoWorkEventArgs e)
        {
            request = (ConnectionEventArgs)e.Argument;
            var state = new PagerState();
            state.SetPageIndex(request.ReadCount());
            state.SetPageSize(request.WriteCount());
            state.SetTotalPages(request.ErrorCount());
            state.SetContext(request.Connection());
            e.Result = Owner.TileLoader().Process(state);
        }

        public void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ((BackgroundWorker)sender).Dispose();
            var holder = e.Error == null ? e.Result as ImageHolder : null;
            if (holder?.Image() != null && !Owner.IsDisposed)
            {
                Owner.DrawTile(holder.Image(), request.ReadCount(), request.WriteCount(), request.ErrorCount(), request.Connection());
            }
        }
    }
}
