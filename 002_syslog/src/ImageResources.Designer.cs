[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal sealed partial class ImageResources {
    
    private static global::System.Resources.ResourceManager resourceManager;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal ImageResources() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if ((object.ReferenceEquals(resourceManager, null))) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Client.Common.Config.acy", typeof(ImageResources).Assembly);
            resourceManager = temp;
        }
        return resourceManager;
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap GetBitmap01() {
        object obj = GetResourceManager().GetObject("_2280px_Crystal_Clear_action_apply_3", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap02() {
        object obj = GetResourceManager().GetObject("_001_03", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap03() {
        object obj = GetResourceManager().GetObject("A4447STA", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap04() {
        object obj = GetResourceManager().GetObject("A4447STA_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap05() {
        object obj = GetResourceManager().GetObject("airgrid-m5-2d-1200x1000", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap06() {
        object obj = GetResourceManager().GetObject("airgrid-m5-2d_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap07() {
        object obj = GetResourceManager().GetObject("airgrid-m5-2d_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap08() {
        object obj = GetResourceManager().GetObject("airgrid-m5-2d_50x50", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap09() {
        object obj = GetResourceManager().GetObject("airgrid-m5-2d_75x75", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap10() {
        object obj = GetResourceManager().GetObject("AirGrid-M5-3D_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap11() {
        object obj = GetResourceManager().GetObject("airgrid-m5-3d_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap12() {
        object obj = GetResourceManager().GetObject("airgrid-m5-3d_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap13() {
        object obj = GetResourceManager().GetObject("airgrid-m5-3d_50x50", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap14() {
        object obj = GetResourceManager().GetObject("AirGrid-M5-A_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap15() {
        object obj = GetResourceManager().GetObject("airgrid-m5-a_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap16() {
        object obj = GetResourceManager().GetObject("airgrid-m5-a_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap17() {
        object obj = GetResourceManager().GetObject("APQ12_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap18() {
        object obj = GetResourceManager().GetObject("apq12_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap19() {
        object obj = GetResourceManager().GetObject("ASB3Plus_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap20() {
        object obj = GetResourceManager().GetObject("asb3plus_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap21() {
        object obj = GetResourceManager().GetObject("ASB3Plus_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap22() {
        object obj = GetResourceManager().GetObject("BUB14Lite_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap23() {
        object obj = GetResourceManager().GetObject("bub14lite_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap24() {
        object obj = GetResourceManager().GetObject("bub14lite_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap25() {
        object obj = GetResourceManager().GetObject("Capture_32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap26() {
        object obj = GetResourceManager().GetObject("FT512_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap27() {
        object obj = GetResourceManager().GetObject("ft512_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap28() {
        object obj = GetResourceManager().GetObject("GigaGrid-Airfiber-X1_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap29() {
        object obj = GetResourceManager().GetObject("GigaGrid-Airfiber-X1_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap30() {
        object obj = GetResourceManager().GetObject("GigaGrid-Airfiber-X2_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap31() {
        object obj = GetResourceManager().GetObject("GigaGrid-Airfiber-X2_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap32() {
        object obj = GetResourceManager().GetObject("GigaGrid-Airfiber-XR_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap33() {
        object obj = GetResourceManager().GetObject("GigaGrid-Airfiber-XR_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap34() {
        object obj = GetResourceManager().GetObject("IsoLTE_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap35() {
        object obj = GetResourceManager().GetObject("isolte_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap36() {
        object obj = GetResourceManager().GetObject("Logo16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap37() {
        object obj = GetResourceManager().GetObject("MES1-24-A100_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap38() {
        object obj = GetResourceManager().GetObject("mes1-24-a100_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap39() {
        object obj = GetResourceManager().GetObject("MG3_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap40() {
        object obj = GetResourceManager().GetObject("MG3_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap41() {
        object obj = GetResourceManager().GetObject("MG3_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap42() {
        object obj = GetResourceManager().GetObject("MG3_50x50", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap43() {
        object obj = GetResourceManager().GetObject("MG4_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap44() {
        object obj = GetResourceManager().GetObject("mg4_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap45() {
        object obj = GetResourceManager().GetObject("MT-286_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap46() {
        object obj = GetResourceManager().GetObject("mt-286_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap47() {
        object obj = GetResourceManager().GetObject("NanoStation-M5-A_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap48() {
        object obj = GetResourceManager().GetObject("nanostation-m5-a_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap49() {
        object obj = GetResourceManager().GetObject("NSM2-A_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap50() {
        object obj = GetResourceManager().GetObject("nsm2-a_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap51() {
        object obj = GetResourceManager().GetObject("PowerBeam-M5-620_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap52() {
        object obj = GetResourceManager().GetObject("powerbeam-m5-620_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap53() {
        object obj = GetResourceManager().GetObject("PowerBeam-M5-A_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap54() {
        object obj = GetResourceManager().GetObject("powerbeam-m5-a_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap55() {
        object obj = GetResourceManager().GetObject("powerBeam_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap56() {
        object obj = GetResourceManager().GetObject("PTP820iRT_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap57() {
        object obj = GetResourceManager().GetObject("ptp820irt_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap58() {
        object obj = GetResourceManager().GetObject("PTP820iRT_25x25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap59() {
        object obj = GetResourceManager().GetObject("PTP820iRT_50x50", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap60() {
        object obj = GetResourceManager().GetObject("SWR-LTE-A_090x045", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmap61() {
        object obj = GetResourceManager().GetObject("SWR-LTE-A_100x100", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
