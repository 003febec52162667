using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;

/// <summary>
/// RadioHierarchyControl is about to show the devices of a radio kind.
/// </summary>
internal sealed class DevicesLoadingArgs : EventArgs
{
    private readonly List<GenericDevice> devices;

    public DevicesLoadingArgs(RadioKind kind, List<GenericDevice> devices)
    {
        Kind = kind;
        this.devices = devices;
    }

    public RadioKind Kind { get; }

    public List<GenericDevice> GetDevices() => devices;
}

/// <summary>
/// RadioHierarchyControl is about to add the page of a radio kind; a subscriber may cancel it.
/// </summary>
internal sealed class PageAddingArgs : EventArgs
{
    private bool cancel;

    public PageAddingArgs(RadioKind kind)
    {
        Kind = kind;
    }

    public RadioKind Kind { get; }

    public void SetCancel(bool value) => cancel = value;

    public bool IsCancelled() => cancel;
}
