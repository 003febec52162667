/*
 * Serves page images through a two-tier cache: a bounded in-memory list in front of JPEG files on
 * disk, with the inner provider used only when both tiers miss. GetImage checks memory first and
 * then disk, copying a disk hit into memory. On a full miss it stores the inner provider's image
 * in both tiers. The memory tier evicts in insertion order under a lock on the list. Disk entries
 * expire after 30 days. SourceSettings is a separate holder for a list of DataSource items.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

/// <summary>
/// Mutable holder whose Sources list stays null until it is assigned.
/// </summary>
internal sealed class SourceSettings {

  private List<DataSource> sources;

  public List<DataSource> Sources {
    get {
      return this.sources;
    }
    set {
      this.sources = value;
    }
  }
}

public sealed partial class ImageCache : ImageProvider {

  private readonly string cacheFolder;

  /// <summary>
  /// Entries are kept in insertion order, so index 0 is the oldest and TrimMemory removes it first;
  /// the list instance is also the lock object.
  /// </summary>
  private List<MemoryEntry> memoryCache;

  private int capacity;

  public ImageCache(CacheOwner owner, string imageCacheDir) : base(owner) {
    this.cacheFolder = imageCacheDir;
    // The default of 150 entries is also used as the list's initial capacity.
    this.capacity = 150;
    this.memoryCache = new List<MemoryEntry> {
      Capacity = this.capacity
    };
  }

  public string GetCacheFolder() {
    return this.cacheFolder;
  }

  public int GetCapacity() {
    return this.capacity;
  }

  /// <summary>
  /// Lowering the capacity below the current count trims at once; e.g. 150 entries and
  /// SetCapacity(100) removes the 50 oldest, while raising it keeps every entry.
  /// </summary>
  public void SetCapacity(int value) {
    this.capacity = value;
    if (this.memoryCache.Count > this.capacity) {
      TrimMemory();
    }
  }

  public override ImageHolder GetImage(PagerState device) {
    ImageHolder image = this.GetCachedImage(device);
    if (image != null) {
      return image;
    }
    image = this.GetInnerProvider().GetImage(device);
    this.AddToCache(device, image);
    return image;
  }

  private ImageHolder GetCachedImage(PagerState device) {
    ImageHolder cachesForDeviceImage = this.GetFromMemory(device);
    if (cachesForDeviceImage == null) {
      cachesForDeviceImage = this.LoadFromDisk(device);
      if (cachesForDeviceImage != null) {
        this.AddToMemory(device, cachesForDeviceImage);
      }
    }
    return cachesForDeviceImage;
  }

  private void AddToCache(PagerState device, ImageHolder image) {
    this.AddToMemory(device, image);
    this.SaveToDisk(device, image, force: false);
  }

  private string GetCacheFilePath(PagerState device) {
    // The folder is created on each call, so load and save can both assume it exists; e.g. 12
    // total pages, index 3 and size 20 give a file name of 12_3_20 before ".jpg" is appended.
    string folder = Path.Combine(this.GetCacheFolder(), this.GetInnerProvider().GetName(), device.GetContext().ToString());
    Directory.CreateDirectory(folder);
    return Path.Combine(folder, $"{device.GetTotalPages()}_{device.GetPageIndex()}_{device.GetPageSize()}");
  }

  private ImageHolder LoadFromDisk(PagerState device) {
    // A blank cache folder turns off the disk tier, leaving only memory.
    if (string.IsNullOrWhiteSpace(this.GetCacheFolder())) {
      return null;
    }
    FileInfo fileInfo = new FileInfo(this.GetCacheFilePath(device) + ".jpg");
    if (!fileInfo.Exists) {
      return null;
    }
    // A file last written more than 30 days ago is deleted and treated as a miss.
    if ((DateTime.UtcNow - fileInfo.LastWriteTimeUtc).TotalDays > 30.0) {
      fileInfo.Delete();
      return null;
    }
    // Image.FromStream needs its stream open for the image's lifetime, so the pixels are copied
    // into a new Bitmap before the stream is disposed.
    using (Stream stream = fileInfo.OpenRead())
    using (Image loaded = Image.FromStream(stream)) {
      Image image = new Bitmap(loaded);
      ImageHolder holder = new ImageHolder();
      holder.Image(image);
      return holder;
    }
  }

  private void SaveToDisk(PagerState device, ImageHolder image, bool force) {
    if (string.IsNullOrWhiteSpace(this.GetCacheFolder())) {
      return;
    }
    string path = this.GetCacheFilePath(device) + ".jpg";
    // Without force, an existing file is kept, so the first image saved for a key stays on disk.
    if (!force && File.Exists(path)) {
      return;
    }
    // The image is saved from a copy, leaving the holder's image untouched; the copy is disposed
    // here.
    using (Bitmap bitmap = new Bitmap(image.Image())) {
      using (Stream stream = File.OpenWrite(path)) {
        bitmap.Save(stream, ImageFormat.Jpeg);
      }
    }
  }

  private ImageHolder GetFromMemory(PagerState device) {
    lock (memoryCache)
    {
      // Keys are matched with == in a linear scan over at most capacity entries.
      MemoryEntry entry = memoryCache.FirstOrDefault(c => c.GetKey() == device);
      return entry == null ? null : entry.GetImage();
    }
  }

  private void AddToMemory(PagerState device, ImageHolder image) {
    // Monitor locks are reentrant, so the nested GetFromMemory and TrimMemory calls on the same
    // list do not block this thread.
    lock (memoryCache)
    {
      // A key that is already present keeps its first image and is not replaced.
      if (GetFromMemory(device) == null)
      {
        memoryCache.Add(new MemoryEntry(device, image));

        if (memoryCache.Count > capacity)
        {
          TrimMemory();
        }
      }
    }
  }

  private void TrimMemory() {
    lock (memoryCache)
    {
      while (memoryCache.Count > capacity)
      {
        memoryCache.RemoveAt(0);
      }
    }
  }

  #region Nested type: MemoryEntry
  private sealed partial class MemoryEntry
  {
    private readonly PagerState key;

    private readonly ImageHolder image;

    private readonly DateTime created;

    public MemoryEntry(PagerState device, ImageHolder image) {
      this.key = device;
      this.image = image;
      // Records local time when the entry is constructed.
      this.created = DateTime.Now;
    }

    public PagerState GetKey() {
      return this.key;
    }

    public ImageHolder GetImage() {
      return this.image;
    }
  }
  #endregion
  
}
