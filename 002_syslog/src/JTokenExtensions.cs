/*
 * Adds Json.NET token helpers. HasToken tells whether a path resolves. SelectTokenOrDefault
 * returns the token at a path or, when none is found, a new JValue wrapping the given default, and
 * its typed overloads keep the default's JSON type.
 */
using System;
using Newtonsoft.Json.Linq;

public static class JTokenExtensions
{
    public static bool HasToken(this JToken jToken,string path)
    {
        return jToken.SelectToken(path) != null;
    }

    /// <summary>
    /// A property that is present but holds JSON null resolves to a null-typed token, not C# null,
    /// so the default is not used. The object overload with a null default gives a null JValue.
    /// </summary>
    public static JToken SelectTokenOrDefault(this JToken jToken, string ipath, object defaultValue)
    {
        var selected = jToken.SelectToken(ipath);
        return selected ?? new JValue(defaultValue);
    }

    public static JToken SelectTokenOrDefault(this JToken jToken, string ipath, string defaultValue)
    {
        var selected = jToken.SelectToken(ipath);
        return selected ?? new JValue(defaultValue);
    }

    public static JToken SelectTokenOrDefault(this JToken jToken, string ipath, bool defaultValue)
    {
        var selected = jToken.SelectToken(ipath);
        return selected ?? new JValue(defaultValue);
    }

    public static JToken SelectTokenOrDefault(this JToken jToken, string path, DateTime defaultValue)
    {
        var selected = jToken.SelectToken(path);
        return selected ?? new JValue(defaultValue);
    }

    
    public static JToken SelectTokenOrDefault(this JToken jToken, string path, decimal defaultValue)
    {
        var selected = jToken.SelectToken(path);
        return selected ?? new JValue(defaultValue);
    }

    public static JToken SelectTokenOrDefault(this JToken jToken, string path, ulong defaultValue)
    {
        var selected = jToken.SelectToken(path);
        return selected ?? new JValue(defaultValue);
    }
}
