/*
 * Writes the XML of one package part into a memory stream: UTF-8 with a byte order mark, elements
 * indented by one tab per level on CRLF lines (Page.FixContent splices link targets into a written
 * page by these byte counts). Names are written as given, prefixes included, so namespace
 * declarations are plain attributes. Numbers are written in points with up to three decimals and
 * dates in the W3C date and time format.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Obmevel.Utils;

namespace Obmevel.XPS
{
	internal class Writer
	{
		#region Variables

		private MemoryStream _stream;
		private XmlTextWriter _writer;

		#endregion
		#region Methods

		public Writer(MemoryStream stream)
		{
			_stream = stream;
			StreamWriter text = new StreamWriter(stream, new UTF8Encoding(true));
			text.NewLine = "\r\n";
			_writer = new XmlTextWriter(text);
			_writer.Namespaces = false;
			_writer.Formatting = Formatting.Indented;
			_writer.IndentChar = '\t';
			_writer.Indentation = 1;
		}

		public void StartDocument()
		{
			_writer.WriteStartDocument(true);
		}

		public void EndDocument()
		{
			_writer.WriteEndDocument();
		}

		public void StartElement(string name)
		{
			_writer.WriteStartElement(name);
		}

		public void EndElement()
		{
			_writer.WriteEndElement();
		}

		public void SetAttribute(string name, string value)
		{
			_writer.WriteAttributeString(name, value);
		}

		public void SetAttribute(string name, float value)
		{
			_writer.WriteAttributeString(name, Converter.ToString(value, 3));
		}

		public void SetAttribute(string name, int value)
		{
			_writer.WriteAttributeString(name, Converter.ToString(value));
		}

		public void SetAttribute(string name, Obmevel.Graphics.Matrix value)
		{
			_writer.WriteAttributeString(name, value.ToString());
		}

		public void WriteContent(string value)
		{
			_writer.WriteString(value);
		}

		public void WriteContent(DateTime value)
		{
			_writer.WriteString(value.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'", Converter.DateTimeFormatInfo));
		}

		public void WriteComment(string value)
		{
			_writer.WriteComment(value);
		}

		public void Flush()
		{
			_writer.Flush();
		}
		#endregion

		#region Properties

		public MemoryStream Stream
		{
			get { return _stream; }
		}
		#endregion
	}
}
