/*
 * Holds the display text for one value (label, unit, description, format, default value and note)
 * plus a timestamp, each read through a getter method and written through a matching Set method.
 * The setters store whatever they receive, with no checks. A new instance has every string null
 * and the timestamp equal to DateTime.MinValue until the Set methods are called.
 */
using System;

internal sealed class DisplayInfo
{
    private String   label;
    private String   unit;
    private String   description;
    private String   format;
    private String   defaultValue;
    private DateTime timestamp;
    private String   note;

    public String Label()
    {
        return label;
    }

    public void SetLabel(String value)
    {
        label = value;
    }

    public String Unit()
    {
        return unit;
    }

    public void SetUnit(String value)
    {
        unit = value;
    }

    public String Description()
    {
        return description;
    }

    public void SetDescription(String value)
    {
        description = value;
    }

    public String Format()
    {
        return format;
    }

    public void SetFormat(String value)
    {
        format = value;
    }

    public String DefaultValue()
    {
        return defaultValue;
    }

    public void SetDefaultValue(String value)
    {
        defaultValue = value;
    }

    public DateTime Timestamp()
    {
        return timestamp;
    }

    public void SetTimestamp(DateTime value)
    {
        timestamp = value;
    }

    public String Note()
    {
        return note;
    }

    public void SetNote(String value)
    {
        note = value;
    }
}
