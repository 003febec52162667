namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// The operation code an Aprisa radio reports for a software or configuration transfer.
    /// Idle, the transfers in progress and their completion carry the codes the 4RF Aprisa
    /// controller's transfer states use; the other states follow after the highest of those.
    /// </summary>
    public enum DeviceState
    {
        Idle = 0,
        Uploading = 10,
        Downloading = 11,
        CopyComplete = 13,
        ConfigSWUploading = 26,
        ConfigSWDownloading,
        ConfigSWCopyComplete,
        Reverting,
        ReverseOK,
        ReverseFailed
    }
}
