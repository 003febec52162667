/*
 * Renders a tiled map into an offscreen bitmap, paints that bitmap on screen, and lets the user
 * pan by dragging or zoom around a point. Changes to loader, center, zoom or layer go through
 * RefreshView, which waits while a BeginUpdate/EndUpdate block is open. Otherwise it raises the
 * refresh notification and calls RebuildView. RebuildView recreates the bitmap, works out which
 * range of tiles covers the control, and requests each one through tile-request subscribers or,
 * when there are none, through a BackgroundWorker. DrawTile paints each arriving tile into the
 * bitmap under _drawLock, and OnPaint copies the bitmap to the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed partial class TileMapControl : Control
{
    /// <summary>
    /// Set when RefreshView is called while an update block is open, so EndUpdate knows to refresh
    /// once on close.
    /// </summary>
    private bool _refreshPending;
    /// <summary>
    /// Nesting depth of BeginUpdate calls; refreshes are held back while it is above zero.
    /// </summary>
    private int _updateCount;
    /// <summary>
    /// Map pixel of Center at the current zoom and scale; dragging offsets from it.
    /// </summary>
    private Point _screenCenter;
    /// <summary>
    /// Inclusive tile range computed by RebuildView; DrawTile drops tiles outside it.
    /// </summary>
    private int _minTileX;
    private int _minTileY;
    private int _maxTileX;
    private int _maxTileY;
    /// <summary>
    /// Map pixel that lands on the control's top-left corner.
    /// </summary>
    private int _originX;
    private int _originY;
    /// <summary>
    /// Unscaled pixels of the first tile that lie left of or above the control's edge.
    /// </summary>
    private int _offsetX;
    private int _offsetY;
    private Bitmap _localBitmap;
    private Graphics _localGraphics;
    private Point _mouseLastPoint;
    private bool _mouseDowned;
    private CacheOwner _tileLoader;
    private Coordinate _center;
    private double _zoom;
    private ClientConnection _layer;
    private EventHandler _refreshRequested;
    private EventHandler<ConnectionEventArgs> _tileRequested;
    private IContainer components;
    /// <summary>
    /// Tile grid built with 256; GetTileSize drives every tile-to-pixel step below.
    /// </summary>
    private readonly TileGrid _tileGrid = new TileGrid(256);
    /// <summary>
    /// Guards the bitmap and graphics pair so DrawTile never draws while RebuildView disposes and
    /// replaces them.
    /// </summary>
    private readonly object _drawLock = new object();
    private double _scaleFactor = 0.25;

    /// <summary>
    /// The control paints every pixel itself from the bitmap, so background erasing is off (Opaque)
    /// and double buffering avoids flicker.
    /// </summary>
    public TileMapControl() {
        InitializeComponent();
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.Opaque, true);
        SetStyle(ControlStyles.SupportsTransparentBackColor, false);
    }

    public CacheOwner TileLoader() {
        return _tileLoader;
    }

    private void SetTileLoader(CacheOwner tileLoader) {
        _tileLoader = tileLoader;
    }

    public Coordinate Center() {
        return _center;
    }

    private void SetCenter(Coordinate center) {
        _center = center;
    }

    public double Zoom() {
        return _zoom;
    }

    private void SetZoom(double zoom) {
        _zoom = zoom;
    }

    public ClientConnection Layer() {
        return _layer;
    }

    private void SetLayer(ClientConnection layer) {
        _layer = layer;
    }

    public double ScaleFactor() {
        return _scaleFactor;
    }

    public void SetScaleFactor(double scaleFactor) {
        _scaleFactor = scaleFactor;
    }

    /// <summary>
    /// Adds to the refresh notification raised by RefreshView; the CompareExchange loop retries
    /// when another thread changed the field between the read and the swap.
    /// </summary>
    public void AddTileRequestedHandler(EventHandler handler) {
        EventHandler seen = _refreshRequested;
        EventHandler expected;
        do {
            expected = seen;
            EventHandler combined = (EventHandler)Delegate.Combine(expected, handler);
            seen = Interlocked.CompareExchange(ref _refreshRequested, combined, expected);
        } while (seen != expected);
    }

    public void RemoveTileRequestedHandler(EventHandler handler) {
        EventHandler seen = _refreshRequested;
        EventHandler expected;
        do {
            expected = seen;
            EventHandler remaining = (EventHandler)Delegate.Remove(expected, handler);
            seen = Interlocked.CompareExchange(ref _refreshRequested, remaining, expected);
        } while (seen != expected);
    }

    /// <summary>
    /// Same retry loop as above, for the per-tile request event that RequestTile raises.
    /// </summary>
    public void AddTileRequestedHandler(EventHandler<ConnectionEventArgs> handler) {
        EventHandler<ConnectionEventArgs> seen = _tileRequested;
        EventHandler<ConnectionEventArgs> expected;
        do {
            expected = seen;
            EventHandler<ConnectionEventArgs> combined = (EventHandler<ConnectionEventArgs>)Delegate.Combine(expected, handler);
            seen = Interlocked.CompareExchange(ref _tileRequested, combined, expected);
        } while (seen != expected);
    }

    public void RemoveTileRequestedHandler(EventHandler<ConnectionEventArgs> handler) {
        EventHandler<ConnectionEventArgs> seen = _tileRequested;
        EventHandler<ConnectionEventArgs> expected;
        do {
            expected = seen;
            EventHandler<ConnectionEventArgs> remaining = (EventHandler<ConnectionEventArgs>)Delegate.Remove(expected, handler);
            seen = Interlocked.CompareExchange(ref _tileRequested, remaining, expected);
        } while (seen != expected);
    }

    /// <summary>
    /// Each Update method stores the value and refreshes at once, unless an update block defers it.
    /// </summary>
    public void UpdateTileLoader(CacheOwner tileLoader) {
        SetTileLoader(tileLoader);
        RefreshView();
    }

    public void UpdateCenter(Coordinate center) {
        SetCenter(center);
        RefreshView();
    }

    public void UpdateZoom(double zoom) {
        SetZoom(zoom);
        RefreshView();
    }

    /// <summary>
    /// Zooms so the coordinate under anchor stays under anchor. It finds the map pixel under anchor
    /// at the old scale and converts it to a coordinate. That coordinate becomes a pixel at the new
    /// zoom, and the origin that puts this pixel at anchor is computed. The map pixel at the
    /// control's middle under that origin becomes the new center. The update block collapses the
    /// two Update calls into one refresh.
    /// </summary>
    public void ZoomAt(double zoom, Point anchor) {
        BeginUpdate();
        try {
            double oldScale = CurrentScale();
            double newScale = ScaleForZoom(zoom);
            Point anchorPixel = ScreenToPixel(anchor, oldScale);
            Coordinate anchorCoordinate = TileMath2.PixelToCoordinate(_tileGrid, anchorPixel, Zoom(), oldScale);
            Point newAnchorPixel = TileMath2.CoordinateToPixel(_tileGrid, anchorCoordinate, zoom, newScale);
            int originX, originY;
            ComputeOrigin(newAnchorPixel.X, newAnchorPixel.Y, anchor.X, anchor.Y, newScale, out originX, out originY);
            int centerX, centerY;
            ComputePixel(Width / 2, Height / 2, newScale, originX, originY, out centerX, out centerY);
            Coordinate newCenter = TileMath2.PixelToCoordinate(_tileGrid, new Point(centerX, centerY), zoom, newScale);
            UpdateCenter(newCenter);
            UpdateZoom(zoom);
        } finally {
            EndUpdate();
        }
    }

    public void UpdateLayer(ClientConnection layer) {
        SetLayer(layer);
        RefreshView();
    }

    public void BeginUpdate() {
        _updateCount++;
    }

    /// <summary>
    /// A refresh requested inside the block runs once, only when the outermost EndUpdate brings the
    /// count back to zero.
    /// </summary>
    public void EndUpdate() {
        _updateCount--;
        if (_updateCount == 0 && _refreshPending) {
            _refreshPending = false;
            RefreshView();
        }
    }

    /// <summary>
    /// Subscribers are notified before the view is rebuilt.
    /// </summary>
    public void RefreshView() {
        if (_updateCount > 0) {
            _refreshPending = true;
            return;
        }
        EventHandler handler = _refreshRequested;
        if (handler != null)
            handler(this, EventArgs.Empty);
        RebuildView();
    }

    public double CurrentScale() {
        return ScaleForZoom(Zoom());
    }

    /// <summary>
    /// The fractional part of zoom becomes a stretch factor: zoom 3.5 uses level 3 and scale 2^0.5
    /// ≈ 1.414. Above the level cap, zoom 21 uses level 19 and scale 4.
    /// </summary>
    public double ScaleForZoom(double zoom) {
        return Math.Pow(2d, zoom - TileZoomLevel(zoom));
    }

    /// <summary>
    /// Ignores tiles for another layer, another level or outside the current range. Position
    /// example: tile size 256, column _minTileX+1, _offsetX 100 and scale 1.5 give left 156, drawX
    /// 234 and size 384. Ceiling rounds the size up so neighbouring tiles overlap rather than leave
    /// gaps.
    /// </summary>
    public void DrawTile(Image image, int tileX, int tileY, int level, ClientConnection layer) {
        int currentLevel = TileZoomLevel(Zoom());
        if (layer != Layer() || level != currentLevel)
            return;
        if (tileX < _minTileX || tileX > _maxTileX || tileY < _minTileY || tileY > _maxTileY)
            return;
        int left = (tileX - _minTileX) * _tileGrid.GetTileSize() - _offsetX;
        int top = (tileY - _minTileY) * _tileGrid.GetTileSize() - _offsetY;
        double scale = CurrentScale();
        double drawX = left * scale;
        double drawY = top * scale;
        double size = Math.Ceiling(_tileGrid.GetTileSize() * scale);
        lock (_drawLock) {
            _localGraphics.DrawImage(image, (float)drawX, (float)drawY, (float)size, (float)size);
        }
        Invalidate();
    }

    protected override void OnEnabledChanged(EventArgs e) {
        base.OnEnabledChanged(e);
        if (Enabled) RefreshView(); //使背景图片从不可见变为可见
    }

    /// <summary>
    /// With Opaque set nothing is erased, so an early return leaves whatever was last on screen.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
        if (!Enabled)
            return;
        if (_localBitmap == null)
            return;
        e.Graphics.DrawImageUnscaled(_localBitmap, 0, 0);
        base.OnPaint(e);
    }

    protected override void OnResize(EventArgs e) {
        //OnResize在窗口第一次显示之前(构造函数之后)被调用
        //但Width和Height都是0
        //而且窗口还未初始化
        base.OnResize(e);
        if (Width > 0 && Height > 0)
            RefreshView();
    }

    protected override void OnMouseDown(MouseEventArgs e) {
        if (!CanInteract()) //无MapCenter或不可见,不允许鼠标拖动地图
            return;
        _mouseLastPoint = new Point(e.X, e.Y); //同时用于OnMouseMove
        if (e.Button == MouseButtons.Left)
            _mouseDowned = true;
        base.OnMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e) {
        _mouseDowned = false;
        _mouseLastPoint = new Point(e.X, e.Y);
        base.OnMouseUp(e);
    }

    /// <summary>
    /// The screen movement is divided by scale to get map pixels. At scale 2, a move of 5 pixels to
    /// the right gives dx = (int)(-2.5) = -2, which moves the center left. When both values
    /// truncate to zero, _mouseLastPoint is kept, so small moves add up until they count.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e) {
        if (_mouseDowned) //拖动地图
        {
            double dragScale = CurrentScale();
            int dx = (int)((_mouseLastPoint.X - e.X) / dragScale);
            int dy = (int)((_mouseLastPoint.Y - e.Y) / dragScale);
            if (dx == 0 && dy == 0)
                return;
            _mouseLastPoint = new Point(e.X, e.Y);
            Point newScreenCenter = new Point(_screenCenter.X + dx, _screenCenter.Y + dy);
            Coordinate newCircleCenter = TileMath2.PixelToCoordinate(_tileGrid, newScreenCenter, Zoom(), CurrentScale());
            UpdateCenter(newCircleCenter);
        }
        base.OnMouseMove(e);
    }

    /// <summary>
    /// Both mouse dragging and RebuildView need a center that doesn't report IsZero and an enabled
    /// control.
    /// </summary>
    public bool CanInteract() {
        return !Center().IsZero() && Enabled;
    }

    /// <summary>
    /// Trace with scale 1 and width 800: a screen-center pixel X of 10000 gives origin 9600. If
    /// PixelToTile returns 37.5, the first tile is 37 with an offset of 128. The last tile is
    /// 1+37+(int)(800/256) = 41, so the columns reach past the right edge.
    /// </summary>
    private void RebuildView() {
        if (Width <= 0 || Height <= 0)
            return;
        lock (_drawLock) {
            if (_localGraphics != null)
                _localGraphics.Dispose();
            if (_localBitmap != null)
                _localBitmap.Dispose();
            _localBitmap = new Bitmap(Width, Height);
            _localGraphics = Graphics.FromImage(_localBitmap);
        }
        // The new bitmap stays blank when interaction isn't possible, and the paint still shows
        // it.
        if (!CanInteract()) {
            Invalidate();
            return;
        }
        _screenCenter = TileMath2.CoordinateToPixel(_tileGrid, Center(), Zoom(), CurrentScale());
        double scale = CurrentScale();
        ComputeOrigin(_screenCenter.X, _screenCenter.Y, Width / 2, Height / 2, scale, out _originX, out _originY);
        double tileX, tileY;
        _tileGrid.PixelToTile((double)_originX, (double)_originY, out tileX, out tileY);
        _minTileX = (int)tileX;
        _minTileY = (int)tileY;
        _offsetX = (int)(_tileGrid.GetTileSize() * (tileX - _minTileX));
        _offsetY = (int)(_tileGrid.GetTileSize() * (tileY - _minTileY));
        _maxTileX = 1 + _minTileX + (int)(Width / scale / _tileGrid.GetTileSize());
        _maxTileY = 1 + _minTileY + (int)(Height / scale / _tileGrid.GetTileSize());
        RequestTiles();
    }

    /// <summary>
    /// Inverse of ComputePixel: pixel 1000, screen 400 and scale 2 give origin 800.
    /// </summary>
    private void ComputeOrigin(int pixelX, int pixelY, int screenX, int screenY, double scale, out int originX, out int originY) {
        originX = (int)(pixelX - screenX / scale);
        originY = (int)(pixelY - screenY / scale);
    }

    private void ComputePixel(int screenX, int screenY, double scale, int originX, int originY, out int pixelX, out int pixelY) {
        pixelX = (int)(originX + screenX / scale);
        pixelY = (int)(originY + screenY / scale);
    }

    /// <summary>
    /// First requests every visible tile. The second pass walks a margin of four tiles around that
    /// range, and its checks skip every tile the first pass already asked for.
    /// </summary>
    private void RequestTiles() {
        if (!Enabled)
            return;
        for (int x = _minTileX; x <= _maxTileX; x++) {
            for (int y = _minTileY; y <= _maxTileY; y++) {
                RequestTile(x, y);
            }
        }
        for (int x = _minTileX - 4; x <= _maxTileX + 4; x++) {
            if (x >= _minTileX && x <= _maxTileX)
                continue;
            for (int y = _minTileY - 4; y <= _maxTileY + 4; y++) {
                if (y < _minTileY || y > _maxTileY)
                    RequestTile(x, y);
            }
        }
    }

    /// <summary>
    /// The level comes from the same TileZoomLevel that DrawTile checks against. Subscribers take
    /// over the request; only without them, and with a loader set, does each tile get its own new
    /// BackgroundWorker.
    /// </summary>
    private void RequestTile(int tileX, int tileY) {
        ConnectionEventArgs args = new ConnectionEventArgs(tileX, tileY, TileZoomLevel(Zoom()), Layer());
        EventHandler<ConnectionEventArgs> handler = _tileRequested;
        if (handler != null) {
            handler(this, args);
            return;
        }
        if (TileLoader() != null)
            CreateWorker(this).RunWorkerAsync(args);
    }

    /// <summary>
    /// Floor of zoom capped at 19: 4.7 gives 4 and -0.5 gives -1.
    /// </summary>
    private int TileZoomLevel(double zoom) {
        return Math.Min((int)Math.Floor(zoom), 19);
    }

    /// <summary>
    /// Relies on the origin stored by the last RebuildView.
    /// </summary>
    private Point ScreenToPixel(Point screenPoint, double scale) {
        return new Point((int)(screenPoint.X / scale + _originX), (int)(screenPoint.Y / scale + _originY));
    }

    /// <summary>
    /// The worker's work and completion events go to a context object made per request, which
    /// carries the owning control.
    /// </summary>
    private BackgroundWorker CreateWorker(TileMapControl owner) {
        TileWorkerContext context = new TileWorkerContext();
        context.Owner = owner;
        BackgroundWorker worker = new BackgroundWorker();
        worker.DoWork += new DoWorkEventHandler(context.OnDoWork);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(context.OnWorkCompleted);
        return worker;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the control's name and a default size between suspended and resumed layout.
    /// </summary>
    private void InitializeComponent() {
        SuspendLayout();
        Name = StringTable.bpv(-2109357317);
        Size = new Size(526, 330);
        ResumeLayout(false);
    }

    private sealed partial class TileWorkerContext
    {
        /// <summary>
        /// Set by CreateWorker before the worker is started.
        /// </summary>
        public TileMapControl Owner;
    }
}
