using System;

/// <summary>
/// How a device action is offered: Empty (None) lets ActionItem.KeyMap supply the flags.
/// </summary>
[Flags]
public enum ActionFlags
{
    Empty = 0,
    None = Empty,
    Integer = 1,
    Confirm = 2,
    Menu = 4,
    Visible = 8
}
