using System.Xml.XPath;

/// <summary>Checks XPath expressions.</summary>
public static class XPathChecks
{
    /// <summary>True when the expression compiles on the navigator; an empty expression is not valid.</summary>
    public static bool IsValidXpath(XPathNavigator navigator, string xpath)
    {
        if (string.IsNullOrWhiteSpace(xpath))
        {
            return false;
        }
        try
        {
            navigator.Compile(xpath);
            return true;
        }
        catch (XPathException)
        {
            return false;
        }
    }
}
