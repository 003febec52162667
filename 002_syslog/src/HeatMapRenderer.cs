using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.Threading;

/// <summary>
/// Renders a signal level coverage map from measurement points.
/// </summary>
public sealed class HeatMapRenderer : IDisposable
{
    #region Variables
    /// <summary>
    /// Map width in pixels.
    /// </summary>
    private int mapWidthPx;

    /// <summary>
    /// Map height in pixels.
    /// </summary>
    private int mapHeightPx;

    /// <summary>
    /// Pixels per meter.
    /// </summary>
    private double pixelsPerMeter = 1d;

    /// <summary>
    /// Radius of influence of a point in pixels.
    /// </summary>
    private int mapRadiusPx = 100;

    /// <summary>
    /// Coordinates of map center.
    /// </summary>
    private System.Nullable<PointF> mapCenterPixel;

    /// <summary>
    /// Tile X coordinate of the map reference location.
    /// </summary>
    private double lonRadius;

    /// <summary>
    /// Tile Y coordinate of the map reference location.
    /// </summary>
    private double latRadius;

    /// <summary>
    /// Zoom level of the map.
    /// </summary>
    private double mapRadius;

    /// <summary>
    /// Number of map generations in progress.
    /// </summary>
    private int mapGeneratingCount = 0;

    /// <summary>
    /// A bitmap.
    /// </summary>
    private Image bitmap = null;

    /// <summary>
    /// Key of <see cref="bitmap"/>.
    /// </summary>
    private List<Item> bitmapContext = null;

    /// <summary>
    /// A flag indicating that this instance has been disposed.
    /// </summary>
    private bool isDisposed;

    /// <summary>
    /// Default size of cells.
    /// </summary>
    private readonly float cellSize = 3;

    /// <summary>
    /// A lock object.
    /// </summary>
    private static readonly object mapSync = new object();

    /// <summary>
    /// Cancels the map generation in background.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource;

    /// <summary>
    /// Thread for generating bitmap in background.
    /// Started if <see cref="IsAllowBackgroundImageGeneration"/> is true.
    /// </summary>
    private Thread backgroundMapsThread;

    /// <summary>
    /// Fill colors for the signal level intervals.
    /// </summary>
    private readonly List<Tuple<double, double, Brush>> mapIntervalColors = new List<Tuple<double, double, Brush>> {
        new Tuple<double, double, Brush>(-180, -89, new SolidBrush(Color.FromArgb(-326400))),
        new Tuple<double, double, Brush>(-89, -82, new SolidBrush(Color.FromArgb(-39928))),
        new Tuple<double, double, Brush>(-82, -76, new SolidBrush(Color.FromArgb(-82412))),
        new Tuple<double, double, Brush>(-76, -68, new SolidBrush(Color.FromArgb(-1376741))),
        new Tuple<double, double, Brush>(-68, -45, new SolidBrush(Color.FromArgb(-7209709))),
        new Tuple<double, double, Brush>(-45, -30, new SolidBrush(Color.FromArgb(-13435893))),
        new Tuple<double, double, Brush>(-30,   0, new SolidBrush(Color.FromArgb(-16319432))),
    };

    /// <summary>
    /// A font.
    /// </summary>
    private readonly Font font = new Font("arial", 8, FontStyle.Regular);
    #endregion

    public HeatMapRenderer()
    {
    }

    #region IsAllowBackgroundImageGeneration: Property for generating bitmaps in background. (Multi-Threading)
    /// <summary>
    /// A flag indicating that the map may be generated in background.
    /// </summary>
    bool isAllowBackgroundImageGeneration;

    /// <summary>
    /// Gets or sets a flag indicating that the map may be generated in background.
    /// </summary>
    public bool IsAllowBackgroundImageGeneration
    {
        get { return this.isAllowBackgroundImageGeneration; }
        set { this.isAllowBackgroundImageGeneration = value; }
    }
    #endregion
    #region WhenBitmapIsReady: Event indicating that the instance's map has been loaded.
    /// <summary>
    /// An event that occurs when the map is ready.
    /// </summary>
    public event EventHandler WhenBitmapIsReady;
    #endregion

    /// <summary>
    /// Gets a value indicating that a map is being generated.
    /// </summary>
    public bool IsMapGeneration => this.mapGeneratingCount > 0;

    #region Context management
    /// <summary>
    /// Set map context
    /// </summary>
    /// <param name="startLatitude">Latitude of the map reference location</param>
    /// <param name="startLongitude">Longitude of the map reference location</param>
    /// <param name="mapRadius">Zoom level of the map</param>
    /// <param name="mapWidth">Image width in pixels</param>
    /// <param name="mapHeight">Image height in pixels</param>
    public void SetMapContext (double startLatitude, double startLongitude
        , double mapRadius, int mapWidth, int mapHeight)
    {
        {
            // Disable current map generation in background
            var cts = this.cancellationTokenSource;
            // Cancel any running background generation first, so it does not keep drawing for a
            // context that is about to be replaced.
            if (cts != null) cts.Cancel();
        }

        // A new context makes the cached map and its key invalid, so they are dropped and the
        // cached bitmap is disposed before the new values are set.
        ResetMap();
        this.mapRadius = mapRadius;
        this.mapWidthPx = mapWidth;
        this.mapHeightPx = mapHeight;
        TileMath.LatLonToTile (startLatitude, startLongitude, this.mapRadius, out this.lonRadius, out this.latRadius);
        this.mapCenterPixel = new PointF (this.mapWidthPx / 2f, this.mapHeightPx / 2f);
        // GroundResolution gives meters per pixel, so its inverse is pixels per meter. For
        // example, 2 m/px gives pixelsPerMeter 0.5, and a Power of 25 m then becomes a 12 px radius.
        this.pixelsPerMeter = 1d / TileMath.GroundResolution (startLatitude, mapRadius);
    }

    /// <summary>
    /// Generate the map
    /// </summary>
    /// <param name="graphics">Initialized graphics interface to draw the map onto</param>
    /// <param name="drawRect">Portion of the map to draw (empty for the complete map)</param>
    /// <param name="fns">List of point positions</param>
    /// <param name="opt">Map drawing options to be used for map generation</param>
    public void GetBitmap (Graphics graphics, Rectangle drawRect
        , IEnumerable<Item> fns, RenderOptions opt)
    {
        // Radius of influence of a point in pixels
        if (opt.Power > 0)
            this.mapRadiusPx = (int)(this.pixelsPerMeter * opt.Power);
        else
            this.mapRadiusPx = 10000; // Default threshold value
        var mapRect = new Rectangle (0, 0, this.mapWidthPx, this.mapHeightPx);
        var rect = drawRect.IsEmpty ? mapRect : drawRect;
        // Points outside the map are dropped before anything else, so this filtered list is also
        // the key that decides whether the cached map can be reused.
        var points = fns.Where (e => mapRect.Contains (Point.Truncate (e.PointF))).ToList();
        if (opt.IsEllipse)
        {
            // Drawing the coverage map
            lock (mapSync)
            {
                // Only the cache is read here. If the map is stale or missing, a new one may be
                // started in the background, and this call can return the previous map or null.
                // The lock stops SaveImage from disposing the bitmap while it is being drawn.
                Image bitmap = this.GetBitmap(points, onlyFromCache: true);
                if (bitmap != null)
                {
                    using (var imageAttributes = new ImageAttributes())
                    {
                        // The opacity only scales the alpha channel of the cached map. 1 keeps it
                        // as it is and 0.5 halves it.
                        imageAttributes.SetColorMatrix (GetColorMatrix (opt.BitmapOpacity));
                        // The source rectangle equals the destination rectangle, so only that part
                        // of the map is copied, at 1:1 scale.
                        graphics.DrawImage (bitmap, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, imageAttributes);
                    }
                }
            }
        }
        if (opt.IsNumber)
        {
            // Drawing dots and numbers
            foreach (Item fn in points)
            {
                graphics.FillEllipse(Brushes.Blue, new RectangleF (fn.PointF, new Size (7, 7)));
                // An infinite distance is shown as ∞. Other distances are shown without decimals.
                graphics.DrawString(double.IsInfinity(fn.Distance) ? "∞" : fn.Distance.ToString("N0"), this.font, Brushes.Black, fn.PointF.X + 2, fn.PointF.Y + 4);
            }
        }
        if (opt.IsRect)
        {
            // Border around the map
            var drawableRect = new System.Drawing.Rectangle (rect.X, rect.Y, rect.Width, rect.Height);
            graphics.DrawRectangle (Pens.Red, drawableRect);

            // Drawing the midpoint of the map and a circle around it
            float centerX = rect.X + (rect.Width / 2), centerY = rect.Y + (rect.Height / 2);
            graphics.DrawEllipse (Pens.LightGreen, centerX, centerY, 5, 5);
            // The distance from the corner to the centre is half the diagonal. The outer polygon
            // is then widened by the radius of influence.
            float bts_radius = (float)PathGeometry.CalcDistance (rect.Location, new PointF (centerX, centerY));
            if (bts_radius > 0)
            {
                var bts_points = PathGeometry.ToPointsOnCircle (centerX, centerY, bts_radius + this.mapRadiusPx, 10);
                graphics.DrawPolygon (Pens.Red, bts_points.ToArray());
            }
        }
    }
    #endregion

    #region Metoda GetBitmap...
    /// <summary>
    /// Generate a map and receive it
    /// </summary>
    /// <param name="fns">Point position list</param>
    /// <param name="onlyFromCache">true to return only a map that is in the cache and to generate a missing map in background if allowed.</param>
    /// <returns>The map or <see langword="null"/>.</returns>
    Image GetBitmap (
          List<Item> fns /* Point position list */
        , bool onlyFromCache)
    {
        Image result;
        bool isNewImageRequired;
        Image map;
        List<Item> mapContext;

        // Get the last cached map
        this.GetLastValidMap(out map, out mapContext);
        result = null;

        // Determine if a new map is required
        isNewImageRequired = !onlyFromCache && map == null;
        if (!isNewImageRequired)
        {
            // A map is regenerated when there is no key, or when the points differ in order or by
            // Item equality from the points the cached map was built for.
            if (mapContext == null || !mapContext.SequenceEqual (fns))
                isNewImageRequired = true;
        }

        if (!isNewImageRequired)
            return map; // bitmap from the cache is sufficient

        if (this.IsAllowBackgroundImageGeneration)
        {
            // Return the last map while a new one is generated in background
            result = map;
            if (this.backgroundMapsThread != null)
            {
                // Only one uncancelled background thread runs at a time. Until it finishes,
                // callers get the last map, which may be null.
                if (this.backgroundMapsThread.IsAlive && !this.cancellationTokenSource.IsCancellationRequested)
                    return result;
                // A finished or cancelled thread is replaced. Its token is cancelled before a new
                // token source is created.
                this.cancellationTokenSource.Cancel();
                this.backgroundMapsThread = null;
            }
            // Initialize the cancellation token
            this.cancellationTokenSource = new CancellationTokenSource();
            this.backgroundMapsThread = new System.Threading.Thread (delegate ()
            {
                // The token is read from the field when the thread runs, not when it is created.
                // A finished map is cached under its points and the owner is told it is ready.
                Image image = this.GetBitmap (fns, this.cancellationTokenSource.Token);
                if (image != null)
                {
                    this.SaveImage (image, fns.ToList());
                    this.WhenBitmapIsReady?.Invoke (this, EventArgs.Empty);
                }
            });
            this.backgroundMapsThread.Start();
        }
        else
        {
            // The synchronous path drops the old map before drawing. A copy of the point list is
            // kept as the key, so later changes to the caller's list do not affect it.
            this.ResetMap();
            result = this.GetBitmap (fns, CancellationToken.None);
            if (result != null) // if the map is generated without cancellation
                this.SaveImage(result, fns.ToList()); // Cache the map and save its generation key.
        }

        return result;
    }

    /// <summary>
    /// Create a map and receive it
    /// </summary>
    /// <param name="fns">Point position list</param>
    /// <returns>Map, or <see langword="null"/> if the generation was cancelled</returns>
    Image GetBitmap(List<Item> fns /* list of points */,
                    CancellationToken ct /* for canceling the generation of maps in the background */)
    {
        var isDrawn = false; // flag for whether the map was drawn completely
        // The size is the full map even when only the area around the points is drawn. The rest
        // stays transparent.
        Bitmap result = new Bitmap (this.mapWidthPx, this.mapHeightPx); // create a fixed size map

        // This is a counter rather than a flag, because a background generation and a synchronous
        // one can overlap.
        Interlocked.Increment (ref this.mapGeneratingCount);
        try
        {
            // Initialize the drawing
            using (Graphics graphics = Graphics.FromImage (result))
            {
                var sw = System.Diagnostics.Stopwatch.StartNew();

                isDrawn = this.GetBitmap (graphics, fns, true, ct);
            }
        }
        finally
        {
            Interlocked.Decrement (ref this.mapGeneratingCount);
            // A bitmap that was not fully drawn, whether cancelled or failed with an exception, is
            // disposed, and null is returned.
            if (!isDrawn)
            {
                result.Dispose();
                result = null;
            }
        }
        return result;
    }
    #endregion

    #region Метод GetBitmap...
    /// <summary>
    /// Draw the map
    /// </summary>
    /// <param name="graphics">Графический интерфейс для рисования</param>
    /// <param name="fns">Point position list</param>
    /// <param name="isPreviewRequired">Draw only the area around the points.</param>
    /// <returns>false if the drawing was cancelled</returns>
    bool GetBitmap(Graphics graphics,
                   List<Item> fns,
                   bool isPreviewRequired,
                   CancellationToken ct /* for canceling the generation of maps in the background */)
    {
        int band, row, col;
        QuadTree<Item> spatialIndex;
        Item[,] grid;
        Brush brush;
        double lower, upper, distanceToCell;
        float penWidth;
        PointF[,] relativeCoordinatesInGrid;

        RectangleF pointsBounds;
        // With no points there is nothing to bound, so the whole map area is used.
        if (isPreviewRequired && fns.Count > 0)
        {
            // Only the area around the points is drawn
            pointsBounds = PathGeometry.ToRectangle(fns.Select(e => e.PointF));
            // The bounds are enlarged by the radius of influence so the faded edge around the
            // outermost points is still drawn.
            pointsBounds.Inflate(this.mapRadiusPx, this.mapRadiusPx);
        }
        else
        {
            // When the map is viewed in full form
            pointsBounds = new RectangleF (0, 0, this.mapWidthPx, this.mapHeightPx);
        }
        penWidth = this.cellSize;

        // Grid of cell coordinates
        relativeCoordinatesInGrid = PathGeometry.ToCoordinates(pointsBounds.Left, pointsBounds.Top, penWidth, penWidth, pointsBounds.Right, pointsBounds.Bottom);

        if (ct.IsCancellationRequested) return false;

        // Values of the points on the grid
        grid = PathGeometry.GetRelativeGrid(relativeCoordinatesInGrid, fns, -180, 0, false);

        if (ct.IsCancellationRequested) return false;

        // Spatial index of the points
        spatialIndex = new QuadTree<Item>(new Rectangle(0, 0, this.mapWidthPx, this.mapHeightPx));
        fns.ForEach(e => spatialIndex.Add(e));

        // Cancellation is checked between the expensive setup steps and again for each polygon.
        if (ct.IsCancellationRequested) return false;

        // Drawing the signal level intervals
        for (band = 0; band < this.mapIntervalColors.Count; band++)
        {
            lower = mapIntervalColors[band].Item1;
            upper = mapIntervalColors[band].Item2;
            // Each band draws with a copy of its brush, because the copy is disposed in finally
            // and the shared table brushes must survive.
            brush = new SolidBrush(((SolidBrush)this.mapIntervalColors[band].Item3).Color);

            try
            {
                // Each square uses the grid corners at col+1 and row+1, so the last row and column
                // start no square.
                for (row = 0; row < grid.GetLength(1) - 1; row++)
                for (col = 0; col < grid.GetLength(0) - 1; col++)
                {
                    var q = from r in PathGeometry.GetRelativeEdgesFromSquare(grid, col, row, lower, upper)
                            where r != null
                            select r;

                    foreach (System.Drawing.PointF[] quad in q)
                    {
                        if (ct.IsCancellationRequested) return false;

                        var point = new System.Drawing.Point ((int)quad[0].X, (int)quad[0].Y);
                        var node = spatialIndex.GetObjects (point);
                        if (node != null)
                        {
                            // The distance is measured from the polygon's first corner to the
                            // point the spatial index returns for it.
                            distanceToCell = PathGeometry.CalcDistance (point, node.Data.PointF);
                            if (distanceToCell > this.mapRadiusPx)
                                break;

                            // Fading with the distance from the nearest point
                            if (distanceToCell > (this.mapRadiusPx / 4))
                            {
                                int alpha = (int)PathGeometry.AdaptValue (255, 0, this.mapRadiusPx / 4, this.mapRadiusPx, distanceToCell);
                                using (var pen = new SolidBrush (System.Drawing.Color.FromArgb (alpha, ((SolidBrush)brush).Color)))
                                    graphics.FillPolygon (pen, quad.Select (p => new PointF (p.X, p.Y)).ToArray());
                            }
                            else
                            {
                                graphics.FillPolygon (brush, quad.Select (p => new PointF (p.X, p.Y)).ToArray());
                            }
                        }
                    }
                }
            }
            finally
            {
                brush.Dispose();
            }
        }

        return true;
    }
    #endregion

    #region Method PointToLatLng & Dispose
    /// <summary>
    /// Converts a geographic position to a pixel position on the map.
    /// </summary>
    public PointF PointToLatLng(double latitude,
                                double longitude)
    {
        double lonRadius2, latRadius2;

        TileMath.LatLonToTile(latitude, longitude, this.mapRadius, out lonRadius2, out latRadius2);

        // SetMapContext must have been called first. Otherwise Value on the empty nullable throws
        // InvalidOperationException.
        return TileMath.ProjectOffset(this.lonRadius, this.latRadius, this.mapCenterPixel.Value, lonRadius2, latRadius2);
    }

    /// <summary>
    /// Releases the resources of this instance.
    /// </summary>
    /// <param name="disposing">true to release managed resources.</param>
    protected void Dispose(bool disposing)
    {
        if (!this.isDisposed)
        {
            if (disposing)
            {
                // Releases the cached map bitmap.
                ResetMap();
                if (this.font != null)
                    this.font.Dispose();
            }
            this.isDisposed = true;
        }
    }

    /// <summary>
    /// Releases the resources of this instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion

    #region Metoda ColorMatrix
    /// <summary>
    /// Create a color matrix to set the alpha channel.
    /// </summary>
    /// <param name="alpha">New alpha channel value from 0.0f (transparent) to 1.0f (opaque).</param>
    /// <returns></returns>
    private ColorMatrix GetColorMatrix(float alpha)
    {
        // Only the alpha row is scaled, so colours stay unchanged and transparency is multiplied
        // by alpha.
        return new ColorMatrix(new float[][]{new float[]{1, 0, 0, 0, 0},
                                             new float[]{0, 1, 0, 0, 0},
                                             new float[]{0, 0, 1, 0, 0},
                                             new float[]{0, 0, 0, alpha, 0},
                                             new float[]{0, 0, 0, 0, 1}});
    }
    #endregion

    #region ResetMap & SaveImage & LastValidMap
    /// <summary>
    /// Set <see cref="bitmap"/> and <see cref="bitmapContext"/> to invalid value
    /// </summary>
    public void ResetMap()
    {
        this.SaveImage(null, null);
    }

    /// <summary>
    /// Set <see cref="bitmap"/> and <see cref="bitmapContext"/> to the specified value
    /// </summary>
    /// <param name="map">New value for <see cref="bitmap"/></param>
    /// <param name="fns">New value for <see cref="bitmapContext"/></param>
    private void SaveImage(Image map, List<Item> fns)
    {
        // The lock is static, so it is shared by all instances and also guards GetBitmap's drawing
        // of the cached map.
        lock (mapSync)
        {
            if (this.bitmap != null)
            {
                Image img = this.bitmap;
                // The field is cleared before Dispose, so the field never refers to a disposed
                // image.
                this.bitmap = null;
                img.Dispose();
            }

            this.bitmap = map; // Setting the map
            this.bitmapContext = fns; // Setting the map generation context
        }
    }

    /// <summary>
    /// Get locked <see cref="bitmap"/> and <see cref="bitmapContext"/>
    /// </summary>
    /// <param name="map">Current map</param>
    /// <param name="fns">Current map generation context</param>
    private void GetLastValidMap(out Image map, out List<Item> fns)
    {
        lock (mapSync)
        {
            map = this.bitmap;
            fns = this.bitmapContext;
        }
    }
    #endregion

    #region Вспомогательный класс.
    /// <summary>
    /// Map drawing options.
    /// </summary>
    public sealed class RenderOptions
    {
        bool _draw_cell=true;
        bool _draw_ell = true;
        bool _draw_num = true;
        bool _draw_rect = false;
        float _b_opac = 1f;
        /// <summary>
        /// The default is 25 m. A value of zero or less makes GetBitmap use a fixed 10000 px
        /// radius.
        /// </summary>
        float _power = 25f;

        public RenderOptions()
        {
        }

        /// <summary>
        /// Show the coverage map
        /// </summary>
        public bool IsEllipse{ get { return this._draw_ell; } set { this._draw_ell = value; } }
        /// <summary>
        /// Show numbered dots for points
        /// </summary>
        public bool IsNumber { get { return this._draw_num; } set { this._draw_num = value; } }
        /// <summary>
        /// Show a frame around the map
        /// </summary>
        public bool IsRect { get { return this._draw_rect; } set { this._draw_rect = value; } }
        /// <summary>
        /// Radius of influence of a point in meters
        /// </summary>
        public float Power { get { return this._power; } set { this._power = value; } }
        /// <summary>
        /// Opacity of the coverage map
        /// </summary>
        public float BitmapOpacity { get { return this._b_opac; } set { this._b_opac = value; } }
        public bool IsBitmapRequired { get {return this._draw_cell;} set { this._draw_cell = value; } }

        /// <summary>
        /// Standard rendering settings
        /// </summary>
        public static readonly RenderOptions Default = new RenderOptions();
    }
    #endregion
}
