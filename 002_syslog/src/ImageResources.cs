using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The images the forms read by name. The art is not part of the sources: each is a blank
/// placeholder of the size its control shows, made once and then shared.
/// </summary>
internal sealed partial class ImageResources
{
    /// <summary>
    /// One bitmap per name, shared by every caller, so no caller may dispose one it was handed.
    /// </summary>
    private static readonly Dictionary<string, Bitmap> placeholders = new Dictionary<string, Bitmap>();

    private static Bitmap Placeholder(string name, int width, int height)
    {
        // The table is static and shared, so the check and the add have to happen under one lock.
        lock (placeholders)
        {
            Bitmap image;
            // The first request for a name fixes its size. A later call with the same name but
            // another size gets the first bitmap back.
            if (!placeholders.TryGetValue(name, out image))
                placeholders.Add(name, image = new Bitmap(width, height));
            return image;
        }
    }

    private static Bitmap Icon16(string name) => Placeholder(name, 16, 16);

    public static Bitmap GetLogo() => Placeholder("Logo", 80, 40);
    public static Bitmap GetIcon64() => Placeholder("Icon64", 64, 64);

    public static Bitmap IdleIcon() => Icon16("Idle");
    public static Bitmap PassIcon() => Icon16("Pass");
    public static Bitmap FailIcon() => Icon16("Fail");

    /// <summary>
    /// These properties look the name up on each get but still return the same cached instance
    /// every time.
    /// </summary>
    public static Bitmap Logout => Icon16("Logout");
    public static Bitmap Reload => Icon16("Reload");
    public static Bitmap Browse => Icon16("Browse");

    public static Bitmap nSignalStrength0 => Icon16("SignalStrength0");
    public static Bitmap nSignalStrength1 => Icon16("SignalStrength1");
    public static Bitmap nSignalStrength2 => Icon16("SignalStrength2");
    public static Bitmap nSignalStrength3 => Icon16("SignalStrength3");
    public static Bitmap nSignalStrength4 => Icon16("SignalStrength4");

    // Logos of the monitor views (64 x 64 panels).
    public static Bitmap jdw() => Placeholder("jdw", 64, 64);
    public static Bitmap jes() => Placeholder("jes", 64, 64);

    // Button icons of the monitor tab.
    public static Bitmap jcs() => Icon16("jcs");
    public static Bitmap jcv() => Icon16("jcv");
    public static Bitmap jcw() => Icon16("jcw");
    public static Bitmap jcy() => Icon16("jcy");
    public static Bitmap jde() => Icon16("jde");
    public static Bitmap jdf() => Icon16("jdf");
    public static Bitmap jdg() => Icon16("jdg");
    public static Bitmap jdi() => Icon16("jdi");
    public static Bitmap jdn() => Icon16("jdn");
    public static Bitmap jdo() => Icon16("jdo");
    public static Bitmap jdr() => Icon16("jdr");
    public static Bitmap jdt() => Icon16("jdt");
    public static Bitmap jdv() => Icon16("jdv");
    public static Bitmap jdx() => Icon16("jdx");
    public static Bitmap jdz() => Icon16("jdz");
    public static Bitmap jea() => Icon16("jea");
    public static Bitmap jeb() => Icon16("jeb");
    public static Bitmap jed() => Icon16("jed");
    public static Bitmap jek() => Icon16("jek");
    public static Bitmap jen() => Icon16("jen");
    public static Bitmap jeo() => Icon16("jeo");
    public static Bitmap jep() => Icon16("jep");
    public static Bitmap jer() => Icon16("jer");
    public static Bitmap jet() => Icon16("jet");
}
