/*
 * Collects the inner text of every XML element that matches a given name.
 */
using System.Collections.Generic;
using System.Xml;

internal static partial class XmlConfig
{
    internal static IEnumerable<string> GetItems(XmlDocument document, string name)
    {
        string xpath = string.Format(StringTable.Get(-2109439281), name);
        XmlNodeList nodes = document.SelectNodes(xpath, CreateNamespaceManager(document));
        // No match yields an empty sequence rather than null, so callers can enumerate the result
        // directly.
        if (nodes == null || nodes.Count == 0)
        {
            yield break;
        }
        foreach (XmlNode node in nodes)
        {
            yield return node.InnerText;
        }
    }
}
