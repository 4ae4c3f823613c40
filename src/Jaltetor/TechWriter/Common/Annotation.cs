using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace Jaltetor.TechWriter.Common
{
	/// <summary>
	/// Represents a user-defined annotation for a <c>ComplexObject</c>.
	/// </summary>
	public class Annotation
	{
		private string mItemType;
		private string mItemName;
		private string mParentName;
		private string mParentType;
		private DocBookFragment mXml;
		private string mText;
		private AnnotationType mAnnotationType;

		/// <summary>
		/// Gets or sets the text of the <c>Annotation</c>.
		/// </summary>
		/// <value>
		/// The plain text of the comment.
		/// </value>
		public string Text
		{
			get { return mText; }
			set { mText = value; }
		}

		/// <summary>
		/// Trims leading and trailing white space from each line of the text and removes 
		/// control characters below 0x9. Lines are joined with "\n".
		/// </summary>
		private string NormalizePlainText(string text)
		{
			if (text == null)
			{
				return string.Empty;
			}

			StringBuilder result = new StringBuilder();
			string[] lines = text.Replace("\r\n", "\n").Split('\n');

			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];

				foreach (char c in line.Trim().ToCharArray()) // Trim leading and trailing white space
				{
					if (c > 0x8)
					{
						result.Append(c);
					}
				}
				if ((i + 1) < lines.Length)
				{
					result.Append("\n");
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// Gets or sets the body of the <c>Annotation</c>.
		/// </summary>
		/// <value>
		/// A <c>DocBookFragment</c> containing the body of the <c>Annotation</c>.
		/// </value>
		public DocBookFragment Xml
		{
			get { return mXml; }
			set { mXml = value; }
		}

		/// <summary>
		/// Gets or sets the item type.
		/// </summary>
		/// <value>
		/// The string that identifies the type of item this <c>Comment</c> references. 
		/// </value>
		public string ItemType
		{
			get { return mItemType; }
			set { mItemType = value; }
		}

		/// <summary>
		/// Gets or sets the name of the item.
		/// </summary>
		/// <value>
		/// The string that identifies the name of the item this <c>Comment</c> references. 
		/// </value>
		public string ItemName
		{
			get { return mItemName; }
			set { mItemName = value; }
		}

		/// <summary>
		/// Gets or sets the parent type
		/// </summary>
		public string ParentType
		{
			get { return mParentType; }
			set { mParentType = value; }
		}

		/// <summary>
		/// Gets or sets the parent name.
		/// </summary>
		public string ParentName
		{
			get { return mParentName; }
			set { mParentName = value; }
		}

		/// <summary>
		/// Gets a string that identifies this <c>Comment</c>.
		/// </summary>
		/// <value>
		/// The string that identifies this <c>Comment</c>. 
		/// </value>
		[XmlIgnore()]
		public string Key
		{
			get
			{
				if (mItemType == null || mItemName == null)
				{
					return null;
				}
				// When Sources are used as a template, the annotation uses an asterisk for the item name.
				else if (mItemType == "Sources" && mItemName.Length > 0) 
				{
					return mItemType + "|" + mParentType + "|" + mParentName + "|*|" + mAnnotationType; ;
				}
				return mItemType + "|" + mParentType + "|" + mParentName + "|" + mItemName + "|" + mAnnotationType;
			}
		}

		/// <summary>
		/// Gets or sets the type of annotation this is.
		/// </summary>
		/// <value>
		/// The type of annotation this is.
		/// </value>
		public AnnotationType AnnotationType
		{
			get { return mAnnotationType; }
			set 
			{
				mAnnotationType = value;
				if (mAnnotationType != AnnotationType.Title && mText != null)
				{
					if (mXml == null || mXml.Nodes.Count == 0)
					{
						StringWriter writer = new StringWriter();
						XmlTextWriter xml = new XmlTextWriter(writer);
						xml.WriteStartElement("fragment", "http://docbook.org/ns/docbook");
						xml.WriteAttributeString("xmlns", "http://docbook.org/ns/docbook");
						// .NET and InDesign do not like "lb" processing instructions all by themselves because 
						// it creates an empty para element between "lb" elements. The XML DOM then renders that 
						// as an empty para element that get serialized out to XML even if we remove it. The final workaround 
						// was to detect blank lines and create a new para if that happens.
						string[] lines = NormalizePlainText(mText).Split('\n');
						if (lines.Length > 0)
						{
							xml.WriteStartElement("para", "http://docbook.org/ns/docbook");
						}
						for (int i = 0; i < lines.Length; i++)
						{
							string line = lines[i];

							if (line.Trim().Length > 0)
							{
								xml.WriteString(line.Trim()); // Trim leading and trailing whitespace
								if (i < lines.Length - 1)
								{
									xml.WriteProcessingInstruction("lb", null);
								}
							}
							else
							{
								xml.WriteEndElement();
								xml.WriteStartElement("para", "http://docbook.org/ns/docbook");
							}
						}
						if (lines.Length > 0)
						{
							xml.WriteEndElement();
						}
						xml.WriteEndElement();
						xml.Close();
						writer.Close();
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(writer.ToString());
						mXml = new DocBookFragment(doc.DocumentElement.ChildNodes);
					}
					mText = null;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <c>Annotation</c> class.
		/// </summary>
		public Annotation()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>Annotation</c> class.
		/// </summary>
		/// <param name="itemType">The type of item this <c>Comment</c> references.</param>
		/// <param name="itemName">The name of the item this <c>Comment</c> references.</param>
		/// <exception cref="ArgumentNullException"> The <c>itemType</c> argument is null.</exception>
		/// <exception cref="ArgumentNullException"> The <c>itemName</c> argument is null.</exception>
		public Annotation(string itemType, string itemName, AnnotationType annotationType)
		{
			if (itemType == null)
			{
				throw new ArgumentNullException("itemType");
			}
			if (itemName == null)
			{
				throw new ArgumentNullException("itemName");
			}
			mItemType = itemType;
			mItemName = itemName;
			mAnnotationType = annotationType;
		}

		/// <summary>
		/// Initializes a new instance of the <c>Annotation</c> class.
		/// </summary>
		/// <param name="itemType">The type of item this <c>Comment</c> references.</param>
		/// <param name="itemName">The name of the item this <c>Comment</c> references.</param>
		/// <exception cref="ArgumentNullException"> The <c>itemType</c> argument is null.</exception>
		/// <exception cref="ArgumentNullException"> The <c>itemName</c> argument is null.</exception>
		public Annotation(string itemType, string itemName, string parentType, string parentName, AnnotationType annotationType)
		{
			if (itemType == null)
			{
				throw new ArgumentNullException("itemType");
			}
			if (itemName == null)
			{
				throw new ArgumentNullException("itemName");
			}
			if (parentType == null)
			{
				throw new ArgumentNullException("parentType");
			}
			if (parentName == null)
			{
				throw new ArgumentNullException("parentName");
			}
			mItemType = itemType;
			mItemName = itemName;
			mParentType = parentType;
			mParentName = parentName;
			mAnnotationType = annotationType;
		}

		/// <summary>
		/// Clones this <c>Annotation.</c>
		/// </summary>
		/// <returns>A copy of this <c>Annotation</c>.</returns>
		/// <remarks>
		/// If the value of an element is a reference type then both the parent <c>Annotation</c> 
		/// and the new <c>Annotation</c> share a single instance of class. This type of copy is referred to as a shallow copy. 
		/// Primitive types such as strings and integers are value types and each gets its own copy when 
		/// the <c>Annotation</c> is cloned. 
		/// </remarks>
		public Annotation Clone()
		{
			return this.MemberwiseClone() as Annotation;
		}

		/// <summary>
		/// Returns a dictionary of annotation objects keyed to the value of the <code>Annotation.Key</code> property.
		/// </summary>
		/// <param name="annotations">The collection of annotation objects to convert to a dictionary. May not be null.</param>
		/// <exception cref="System.ArgumentNullException">The <code>annotations</code> argument is null.</exception>
		/// <returns>
		/// A dictionary of annotations keyed on the annotation's key property.
		/// </returns>
		/// <remarks>
		/// This method makes it easy to look up annotations by key without having to iterate the entire collection 
		/// of annotations each time. If several annotations share a key, only the first one is kept.
		/// </remarks>
		public static Dictionary<string, Annotation> ListToDictionary(List<Annotation> annotations)
		{
			if (annotations == null)
			{
				throw new ArgumentNullException("annotations");
			}
			
			Dictionary<string, Annotation> result = new Dictionary<string, Annotation>();

			foreach (Annotation annotation in annotations)
			{
				if (!result.ContainsKey(annotation.Key))
				{
					result.Add(annotation.Key, annotation);
				}
			}
			return result;
		}

		/// <summary>
		/// Safely gets the <code>Comment.Xml</code> property.
		/// </summary>
		/// <param name="annotations">A dictionary of annotation objects. May not be null.</param>
		/// <param name="annotation">An annotation object. May not be null.</param>
		/// <param name="defaultText">The default text to return if the annotation does not contain XML.</param>
		/// <returns>
		/// A <code>DocBookFragment</code>.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// This exception is thrown if the <code>annotations</code> or <code>annotation</code> parameters are null.
		/// </exception>
		public static DocBookFragment GetXml(Dictionary<string, Annotation> annotations, Annotation annotation, DocBookFragment defaultText)
		{
			if (annotations == null)
			{
				throw new ArgumentNullException("annotations");
			}

			if (annotation == null)
			{
				throw new ArgumentNullException("annotation");
			}

			if (annotation.Key != null && annotations.ContainsKey(annotation.Key) && annotations[annotation.Key].Xml != null)
			{
				return annotations[annotation.Key].Xml;
			}
			return defaultText;
		}

		/// <summary>
		/// Safely gets the <code>Comment.Text</code> property.
		/// </summary>
		/// <param name="annotations">A dictionary of annotation objects. May not be null.</param>
		/// <param name="annotation">An annotation object. May not be null.</param>
		/// <param name="defaultText">The text to return if the comment does not exist.</param>
		/// <returns>
		/// A phrase of text.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// This exception is thrown if the <code>annotations</code> or <code>annotation</code> parameters are null.
		/// </exception>
		public static string GetText(Dictionary<string, Annotation> annotations, Annotation annotation, string defaultText)
		{
			if (annotations == null)
			{
				throw new ArgumentNullException("annotations");
			}

			if (annotation == null)
			{
				throw new ArgumentNullException("annotation");
			}

			if (annotation.Key != null && annotations.ContainsKey(annotation.Key))
			{
				return annotations[annotation.Key].Text;
			}
			return defaultText;
		}

		/// <summary>
		/// Exports the annotations in the project to a CSV file.
		/// </summary>
		/// <param name="project">The project whose annotations and sources are exported.</param>
		/// <param name="fileName">The path of the CSV file to write.</param>
		/// <remarks>
		/// On most systems Excel is installed and handles all CSV import/export operations.
		/// </remarks>
		public static void Export(ISettings project, string fileName)
		{
			StreamWriter writer = null;
			try
			{
				writer = new StreamWriter(fileName);
				writer.WriteLine("Source,Item Type,Item Name,Parent Type,Parent Name,Annotation Type,Text");
				foreach (Annotation comment in project.Annotations)
				{
					comment.WriteAsDelimited(writer, "");
				}
				foreach (Source source in project.Sources)
				{
					foreach (Annotation comment in source.Annotations)
					{
						comment.WriteAsDelimited(writer, source.Name);
					}
				}
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Exports the annotations in a Source to a CSV file.
		/// </summary>
		/// <param name="source">The source whose annotations are exported.</param>
		/// <param name="fileName">The path of the CSV file to write.</param>
		/// <remarks>
		/// On most systems Excel is installed and handles all CSV import/export operations.
		/// </remarks>
		public static void Export(Source source, string fileName)
		{
			StreamWriter writer = null;
			try
			{
				writer = new StreamWriter(fileName);
				writer.WriteLine("Source,Item Type,Item Name,Parent Type,Parent Name,Annotation Type,Text");
				foreach (Annotation comment in source.Annotations)
				{
					comment.WriteAsDelimited(writer, source.Name);
				}
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Imports annotations from a file into a project clearing any existing annotations first. 
		/// </summary>
		/// <param name="project">The project that receives the annotations.</param>
		/// <param name="fileName">The path of the CSV file to read.</param>
		public static void Import(ISettings project, string fileName)
		{
			StreamReader reader = null;
			try
			{
				reader = new StreamReader(fileName);
				reader.ReadLine(); // Discard header row (first line)
				project.Annotations.Clear();
				foreach (Source source in project.Sources)
				{
					source.Annotations.Clear();
				}
				Dictionary<string, Source> sources = new Dictionary<string, Source>();
				foreach (Source source in project.Sources)
				{
					sources.Add(source.Name, source);
				}
				while (!reader.EndOfStream)
				{
					Annotation annotation = new Annotation();
					string sourceName = annotation.ReadAsDelimited(reader);
					if (sourceName.Length == 0)
					{
						project.Annotations.Add(annotation);
					}
					else if (sources.ContainsKey(sourceName))
					{
						sources[sourceName].Annotations.Add(annotation);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Clears all annotations in a list.
		/// </summary>
		/// <param name="annotations">The list of annotations to clear.</param>
		private static void ClearAnnotations(List<Annotation> annotations)
		{
			for (int i = annotations.Count - 1; i >= 0; i--)
			{
				annotations.RemoveAt(i);
			}
		}

		/// <summary>
		/// Imports annotation data from an XML file into the project.
		/// </summary>
		/// <param name="project">An object that contains a collection of Source objects. May not be null.</param>
		/// <param name="fileName">The path to an annotation xml file.</param>
		/// <exception cref="System.InvalidOperationException">The <code>model</code> attribute in the root element of the file contains an invalid value.</exception>
		/// <exception cref="System.InvalidOperationException">A required attribute is missing in the file.</exception>
		/// <exception cref="System.InvalidOperationException">The xml contained in the file is malformed.</exception>
		/// <remarks>
		/// The annotations of the project and of each source named in the file are replaced by the annotations in the file.
		/// </remarks>
		public static void ImportXml(ISettings project, string fileName)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.PreserveWhitespace = true;

			try
			{
				document.Load(fileName);

				XmlNode root = document.SelectSingleNode("/Annotations");
				if (root == null)
				{
					throw new InvalidOperationException("Missing Annotations root element. See TechWriter User's Guide for supported import file formats.");
				}

				XmlAttribute modelAttribute = root.Attributes["model"];
				if (modelAttribute == null)
				{
					throw new InvalidOperationException("Missing model attribute");
				}

				// Raises an ArgumentException if the wrong string is present in the model attribute
				CommentModel modelValue = (CommentModel)Enum.Parse(typeof(CommentModel), modelAttribute.Value);

				// Get the annotations for the categories <Annotations/> and <Source/>
				XmlNode node = root.SelectSingleNode("Annotation");
				if (node != null)
				{
					ClearAnnotations(project.Annotations);
					CommentBlock raw = CommentBlock.Parse(node.InnerXml, modelValue);
					
					Annotation annotation = new Annotation("Sources", string.Empty, AnnotationType.Description);
					if (raw.Summary != null && raw.Remarks != null && raw.Remarks.Nodes.Count > 0)
					{
						Collection<XmlNode> content = new Collection<XmlNode>();
						foreach (XmlNode wrappedContentNode in raw.Summary.Nodes)
						{
							content.Add(wrappedContentNode);
						}
						if (raw.Remarks != null)
						{
							foreach (XmlNode wrappedContentNode in raw.Remarks.Nodes)
							{
								content.Add(wrappedContentNode);
							}
						}
						annotation.Xml = new DocBookFragment(content);
					}
					else
					{
						annotation.Xml = raw.Summary;
					}
					project.Annotations.Add(annotation);

					XmlAttribute titleAttribute = node.Attributes["title"];
					if (titleAttribute != null)
					{
						annotation = new Annotation("Sources", string.Empty, AnnotationType.Title);
						annotation.Text = titleAttribute.Value;
						project.Annotations.Add(annotation);
					}
				}

				Dictionary<string, Source> dictionary = Source.ListToDictionary(project.Sources);

				XmlNodeList nodes = root.SelectNodes("Source");
				foreach (XmlNode sourceNode in nodes)
				{
					XmlAttribute nameAttribute = sourceNode.Attributes["name"];
					if (nameAttribute == null)
					{
						throw new InvalidOperationException("Missing name attribute");
					}

					if (dictionary.ContainsKey(nameAttribute.Value))
					{
						ClearAnnotations(dictionary[nameAttribute.Value].Annotations);
						XmlNodeList annotationNodes = sourceNode.SelectNodes("Annotation");
						Annotation annotation = null;
						foreach (XmlNode annotationNode in annotationNodes)
						{
							CommentBlock raw = CommentBlock.Parse(annotationNode.InnerXml, modelValue);

							XmlAttribute typeAttribute = annotationNode.Attributes["type"];
							if (typeAttribute == null)
							{
								throw new InvalidOperationException("Missing type attribute");
							}

							XmlAttribute nameAnnotationAttribute = annotationNode.Attributes["name"];
							string nameAttributeValue = string.Empty;
							if (nameAnnotationAttribute != null)
							{
								nameAttributeValue = nameAnnotationAttribute.Value;
							}
							else if (typeAttribute.Value == "Sources")
							{
								nameAttributeValue = nameAttribute.Value;
							}

							XmlAttribute titleAnnotationAttribute = annotationNode.Attributes["title"];
							if (titleAnnotationAttribute != null)
							{
								annotation = new Annotation(typeAttribute.Value, nameAttributeValue, AnnotationType.Title);
								annotation.Text = titleAnnotationAttribute.Value;
								dictionary[nameAttribute.Value].Annotations.Add(annotation);
							}

							annotation = new Annotation(typeAttribute.Value, nameAttributeValue, AnnotationType.Description);
							annotation.Xml = raw.Summary;
							dictionary[nameAttribute.Value].Annotations.Add(annotation);

							if (nameAttributeValue.Length > 0 ) // Only named items get remarks and example annotations
							{
								annotation = new Annotation(typeAttribute.Value, nameAttributeValue, AnnotationType.Remarks);
								annotation.Xml = raw.Remarks;
								dictionary[nameAttribute.Value].Annotations.Add(annotation);

								annotation = new Annotation(typeAttribute.Value, nameAttributeValue, AnnotationType.Example);
								annotation.Xml = raw.Example;
								dictionary[nameAttribute.Value].Annotations.Add(annotation);
							}
							if (raw.Columns.Count > 0)
							{
								foreach (string name in raw.Columns.Keys)
								{
									annotation = new Annotation("Columns", name, typeAttribute.Value, nameAttributeValue, AnnotationType.Description);
									annotation.Xml = raw.Columns[name];
									dictionary[nameAttribute.Value].Annotations.Add(annotation);
								}
							}
							if (raw.Enums.Count > 0)
							{
								foreach (string name in raw.Enums.Keys)
								{
									annotation = new Annotation("Enumeration Values", name, typeAttribute.Value, nameAttributeValue, AnnotationType.Description);
									annotation.Xml = raw.Enums[name];
									dictionary[nameAttribute.Value].Annotations.Add(annotation);
								}
							}
							if (raw.Parameters.Count > 0 || raw.Returns != null)
							{
								string itemType = "Parameters";
								if (typeAttribute.Value == "Methods")
								{
									itemType = "Method Arguments";
								}
								foreach (string name in raw.Parameters.Keys)
								{
									annotation = new Annotation(itemType, name, typeAttribute.Value, nameAttributeValue, AnnotationType.Description);
									annotation.Xml = raw.Parameters[name];
									dictionary[nameAttribute.Value].Annotations.Add(annotation);
								}
								if (raw.Returns != null)
								{
									annotation = new Annotation(itemType, string.Empty, typeAttribute.Value, nameAttributeValue, AnnotationType.Description);
									annotation.Xml = raw.Returns;
									dictionary[nameAttribute.Value].Annotations.Add(annotation);
								}
							}
						}
					}

				}
			}
			catch (ArgumentException)
			{
				throw new InvalidOperationException("Invalid model");
			}
			catch (XmlException)
			{
				throw new InvalidOperationException("Invalid file format");
			}
		}

		/// <summary>
		/// Reads the comment as CSV-style delimited text from a text reader.
		/// </summary>
		/// <param name="reader">A text reader from which the comment is to be read</param>
		/// <returns>The source name</returns>
		/// <exception cref="System.ArgumentNullException">The <c>reader</c> argument is null.</exception>
		/// <exception cref="System.IO.InvalidDataException">The record has the wrong number of columns or an invalid annotation type.</exception>
		public string ReadAsDelimited(TextReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			string[] record = DecodeAsDelimited(reader);
			if (record.Length != 7)
			{
				throw new InvalidDataException(string.Format("Wrong number of columns found in annotation file. Expected 7 columns but found {0} columns.", record.Length));
			}

			string result = record[0];
			ItemType = record[1];
			ItemName = record[2];
			ParentType = record[3];
			ParentName = record[4];
			try
			{
				AnnotationType = (AnnotationType)Enum.Parse(typeof(AnnotationType), record[5]);
			}
			catch (ArgumentException)
			{
				throw new InvalidDataException(string.Format("Invalid AnnotationType value: {0}", record[5]));
			}

			if (AnnotationType == AnnotationType.Title)
			{
				Text = record[6];
			}
			else if (AnnotationType == AnnotationType.Remarks)
			{
				CommentBlock block = CommentBlock.FromPlainText("placeholder\r\n" + record[6]);
				Xml = block.Remarks;
			}
			else // Assume all plain tags should go in the summary node
			{
				CommentBlock block = CommentBlock.FromPlainText(record[6]);
				Xml = block.Summary;
			}
			return result;
		}

		/// <summary>
		/// Writes the annotation as CSV-style delimited text into a text writer.
		/// </summary>
		/// <param name="writer">A text writer into which the annotation is to be written</param>
		/// <param name="sourceName">The name of the source from which the annotation was loaded</param>
		/// <exception cref="System.ArgumentNullException">The <c>writer</c> argument is null.</exception>
		/// <remarks>Double quotes are doubled and every field is surrounded by quotes.</remarks>
		public void WriteAsDelimited(TextWriter writer, string sourceName)
		{
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			CommentBlock block = new CommentBlock();
			string text = string.Empty;
			switch (AnnotationType)
			{
				case AnnotationType.Title:
					text = this.Text;
					break;
				default:
					block.Summary = this.Xml;
					text = block.Format(CommentModel.PlainText, false);
					break;
			}
			string line = string.Format("{0},{1},{2},{3},{4},{5},{6}", EncodeAsDelimited(sourceName), EncodeAsDelimited(ItemType), EncodeAsDelimited(ItemName), EncodeAsDelimited(ParentType), EncodeAsDelimited(ParentName), EncodeAsDelimited(AnnotationType.ToString()), EncodeAsDelimited(text));
			writer.WriteLine(line);
		}

		/// <summary>
		/// Encodes a string so it can be embedded in a comma-delimited atom of text.
		/// </summary>
		/// <param name="value">A string that may include characters that cannot be embedded in comma-delimited text</param>
		/// <returns>A string with double-quote characters doubled and with the whole thing surrounded by quotes</returns>
		/// <remarks>Essentially, the same algorithm that is followed by Excel's CSV export feature.</remarks>
		public static string EncodeAsDelimited(string value)
		{
			if (value == null)
			{
				value = string.Empty;
			}

			return '"' + value.Replace("\"", "\"\"") + '"';
		}

		/// <summary>
		/// Parses Comma-Delimited data from a text stream into an array of strings.
		/// </summary>
		/// <param name="reader">A textstream containing comma-delimited text</param>
		/// <returns>An array of fields</returns>
		/// <remarks>
		/// The next "line" of delimited data is parsed from the text stream and returned as an
		/// array of strings-one string per delmited field.
		/// </remarks>
		public static string[] DecodeAsDelimited(TextReader reader)
		{
			List<string> result = new List<string>();
			bool end = false;
			bool embedded = false;
			StringBuilder builder = new StringBuilder();

			while (!end)
			{
				string line = reader.ReadLine();
				if (line == null)
				{
					return result.ToArray();
				}

				char[] characters = line.ToCharArray();
				if (embedded && characters.Length == 0)
				{
					builder.Append("\n"); // A blank line inside an embedded string
				}
				for (int i = 0; i < characters.Length; )
				{
					end = false;

					// If we're dealing with an embedded delimiter string or
					// we haven't found any characters yet and the first
					// character is an embedded-string delimiter...
					if (embedded || (builder.Length == 0 && characters[i] == '"'))
					{
						// and we weren't already working on an embedded string...
						if (!embedded)
						{
							// set the embedded string flag and skip the opening quote.
							embedded = true;
							i++;
						}

						// Copy characters up to the closing quote, collapsing each pair of doubled quotes into one.
						while (i < characters.Length && (characters[i] != '"' || (i + 1 < characters.Length && characters[i + 1] == '"')))
						{
							builder.Append(characters[i++]);
							if (i < characters.Length && characters[i - 1] == '"' && characters[i] == '"')
							{
								i++;
							}
						}

						if (i < characters.Length && characters[i] == '"')
						{
							// Skip the closing quote and flag the field as complete.
							i++;
							end = true;
						}
						else
						{
							// The line ran out inside the embedded string, so it continues on the next line.
							builder.Append("\n");
						}
					}
					else
					{
						embedded = false;
						builder.Append(characters[i++]);
						while (i < characters.Length && characters[i] != ',')
						{
							builder.Append(characters[i++]);
						}
						end = true;
					}

					if (end)
					{
						// Skip over the delimiter character
						if (i < characters.Length)
						{
							i++;
						}

						// add the next field to the array
						result.Add(builder.ToString());
						builder.Length = 0;
						embedded = false;
					}
				}
			}
			return result.ToArray();
		}
	}
}
