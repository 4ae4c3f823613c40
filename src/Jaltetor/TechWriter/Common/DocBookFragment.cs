/*
 * A piece of DocBook 5 content (paragraphs, lists, tables, inline markup) as held by annotations,
 * descriptions and remarks. The nodes are copied into the fragment's own document when it is made,
 * so a fragment never changes after construction. It serializes as the markup of its nodes inside
 * the element of the property that holds it.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Jaltetor.TechWriter.Common
{
	public class DocBookFragment : IXmlSerializable
	{
		public const string DocBookNamespace = "http://docbook.org/ns/docbook";

		private XmlDocument mDocument;
		private Collection<XmlNode> mNodes;

		/// <summary>
		/// Initializes an empty fragment.
		/// </summary>
		public DocBookFragment()
		{
			mDocument = new XmlDocument();
			mDocument.PreserveWhitespace = true;
			mNodes = new Collection<XmlNode>();
		}

		/// <summary>
		/// Initializes a fragment holding the text as one paragraph; null or blank text gives an empty fragment.
		/// </summary>
		public DocBookFragment(string plainText) : this()
		{
			if (plainText != null && plainText.Trim().Length > 0)
			{
				XmlElement para = mDocument.CreateElement("para", DocBookNamespace);
				para.AppendChild(mDocument.CreateTextNode(plainText));
				mNodes.Add(para);
			}
		}

		/// <summary>
		/// Initializes a fragment holding copies of the nodes.
		/// </summary>
		public DocBookFragment(XmlNodeList nodes) : this()
		{
			if (nodes != null)
			{
				foreach (XmlNode node in nodes)
				{
					Add(node);
				}
			}
		}

		/// <summary>
		/// Initializes a fragment holding copies of the nodes.
		/// </summary>
		public DocBookFragment(Collection<XmlNode> nodes) : this()
		{
			if (nodes != null)
			{
				foreach (XmlNode node in nodes)
				{
					Add(node);
				}
			}
		}

		/// <summary>
		/// The top-level nodes of the fragment.
		/// </summary>
		public Collection<XmlNode> Nodes
		{
			get { return mNodes; }
		}

		/// <summary>
		/// The markup of the nodes.
		/// </summary>
		public string InnerXml
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				foreach (XmlNode node in mNodes)
				{
					builder.Append(node.OuterXml);
				}
				return builder.ToString();
			}
		}

		/// <summary>
		/// The text of the nodes, one space between top-level nodes.
		/// </summary>
		public string InnerText
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				foreach (XmlNode node in mNodes)
				{
					string text = node.InnerText.Trim();
					if (text.Length > 0)
					{
						if (builder.Length > 0)
						{
							builder.Append(' ');
						}
						builder.Append(text);
					}
				}
				return builder.ToString();
			}
		}

		public override string ToString()
		{
			return InnerXml;
		}

		/// <summary>
		/// Copies a node into the fragment; white space between top-level nodes is left out.
		/// </summary>
		private void Add(XmlNode node)
		{
			switch (node.NodeType)
			{
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
				case XmlNodeType.XmlDeclaration:
				case XmlNodeType.DocumentType:
				case XmlNodeType.Attribute:
					return;
				case XmlNodeType.Text:
					if (node.Value.Trim().Length == 0)
					{
						return;
					}
					break;
			}
			mNodes.Add(mDocument.ImportNode(node, true));
		}

		#region IXmlSerializable

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			string inner = reader.ReadInnerXml();
			if (inner.Trim().Length > 0)
			{
				XmlDocument document = new XmlDocument();
				document.PreserveWhitespace = true;
				document.XmlResolver = null;
				document.LoadXml("<fragment xmlns=\"" + DocBookNamespace + "\">" + inner + "</fragment>");
				foreach (XmlNode node in document.DocumentElement.ChildNodes)
				{
					Add(node);
				}
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			foreach (XmlNode node in mNodes)
			{
				node.WriteTo(writer);
			}
		}

		#endregion
	}
}
