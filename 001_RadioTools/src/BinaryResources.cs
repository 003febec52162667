using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class BinaryResources
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal BinaryResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceMan == null)
        {
            resourceMan = new ResourceManager(StringTable.ToOid(199334414), typeof(BinaryResources).Assembly);
        }
        return resourceMan;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static byte[] GetBinaryResourceOne()
    {
        return (byte[])GetResourceManager().GetObject(StringTable.ToOid(199334403), resourceCulture);
    }

    internal static byte[] GetBinaryResourceTwo()
    {
        return (byte[])GetResourceManager().GetObject(StringTable.ToOid(199479444), resourceCulture);
    }

    internal static byte[] GetBinaryResourceThree()
    {
        return (byte[])GetResourceManager().GetObject(StringTable.ToOid(199334507), resourceCulture);
    }
}
