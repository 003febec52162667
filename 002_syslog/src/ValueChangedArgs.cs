using System;

/// <summary>
/// A relay of the Ethernet relay interface switched by the user: its number and new state.
/// </summary>
public sealed class ValueChangedArgs : EventArgs
{
    private readonly int value;
    private readonly bool state;

    public ValueChangedArgs(int value, bool state)
    {
        this.value = value;
        this.state = state;
    }

    public int GetValue()
    {
        return value;
    }

    public bool GetState()
    {
        return state;
    }
}
