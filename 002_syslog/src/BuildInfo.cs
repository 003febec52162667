/*
 * Returns a fixed UTC build timestamp stored as a tick count.
 */
using System;

public static class BuildInfo
{
    public static DateTime GetBuildTime()
    {
        return new DateTime(638853411828213689L, DateTimeKind.Utc);
    }
}
