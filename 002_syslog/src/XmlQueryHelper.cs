/*
 * Lazily returns the inner text of every node matching "//x:" followed by the given path, anywhere
 * in the document, in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;

static partial class XmlQueryHelper
{
	public static IEnumerable<string> TagValues(XmlDocument xmlDoc, string xPath)
	{
		string xpath = String.Format("//x:{0}", xPath);
		XmlNodeList nodes = xmlDoc.SelectNodes(xpath, GetXmlNamespaceManager(xmlDoc));
		// No match ends the sequence empty.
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
