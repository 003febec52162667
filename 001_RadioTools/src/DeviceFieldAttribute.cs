/*
 * Marks a field with a name and an integer index, both set once by the constructor and read back
 * through Name() and Index(); a field may carry at most one such attribute.
 */
using System;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
internal sealed class DeviceFieldAttribute
    : Attribute
{
    private string name;
    private Int32  index;

    public DeviceFieldAttribute(String name, Int32 index)
    {
        SetName(name);
        SetIndex(index);
    }

    public String Name()
    {
        return name;
    }

    private void SetName(String value)
    {
        name = value;
    }

    public Int32 Index()
    {
        return index;
    }

    private void SetIndex(Int32 value)
    {
        index = value;
    }
}
