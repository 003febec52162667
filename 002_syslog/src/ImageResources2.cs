using System.Drawing;
using System.Globalization;
using System.Resources;

[System.Diagnostics.DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ImageResources2
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal ImageResources2()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceMan == null)
        {
            resourceMan = new ResourceManager("RadioAdmin.ImageResources2", typeof(ImageResources2).Assembly);
        }
        return resourceMan;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static Bitmap GetLogoImage()
    {
        return (Bitmap)GetResourceManager().GetObject("Logo", resourceCulture);
    }

    internal static Bitmap GetIconImage()
    {
        return (Bitmap)GetResourceManager().GetObject("Icon", resourceCulture);
    }

    internal static Bitmap GetBannerImage()
    {
        return (Bitmap)GetResourceManager().GetObject("Banner", resourceCulture);
    }

    internal static Bitmap GetSplashImage()
    {
        return (Bitmap)GetResourceManager().GetObject("Splash", resourceCulture);
    }
}
