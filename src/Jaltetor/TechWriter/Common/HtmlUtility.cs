using System;
using System.Collections.Generic;
using System.Xml;
using mshtml;

namespace Jaltetor.TechWriter.Common
{
	/// <summary>
	/// Contains static methods to work with the HTML document of a loaded page.
	/// </summary>
	public static class HtmlUtility
	{
		private const int ElementNode = 1;
		private const int TextNode = 3;

		/// <summary>
		/// Writes a DOM node and everything below it as well-formed XML: lower-case element and attribute
		/// names, no namespace, text and specified attributes kept.
		/// </summary>
		public static void WriteFullHtml(IHTMLDOMNode node, XmlTextWriter writer)
		{
			switch (node.nodeType)
			{
				case ElementNode:
					writer.WriteStartElement(XmlConvert.EncodeLocalName(node.nodeName.ToLower()));
					WriteAttributes(node, writer);
					for (IHTMLDOMNode child = node.firstChild; child != null; child = child.nextSibling)
						WriteFullHtml(child, writer);
					writer.WriteEndElement();
					break;
				case TextNode:
					writer.WriteString(Convert.ToString(node.nodeValue));
					break;
			}
		}

		private static void WriteAttributes(IHTMLDOMNode node, XmlTextWriter writer)
		{
			IHTMLAttributeCollection attributes = node.attributes as IHTMLAttributeCollection;
			if (attributes == null) return;

			List<string> written = new List<string>();
			for (int i = 0; i < attributes.length; ++i)
			{
				object index = i;
				IHTMLDOMAttribute attribute = attributes.item(ref index) as IHTMLDOMAttribute;
				if (attribute == null || !attribute.specified || attribute.nodeName.Length == 0) continue;

				// namespace declarations are left out, so the names stay in no namespace
				String name = XmlConvert.EncodeLocalName(attribute.nodeName.ToLower());
				if (name.StartsWith("xmlns") || written.Contains(name)) continue;
				written.Add(name);
				writer.WriteAttributeString(name, Convert.ToString(attribute.nodeValue));
			}
		}
	}
}
