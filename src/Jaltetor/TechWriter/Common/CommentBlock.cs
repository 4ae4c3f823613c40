/*
 * The parts of a documentation comment (summary, remarks, example, returns, and the named
 * descriptions of parameters, columns and enumeration values) as DocBook, read from and written to
 * the text of a comment in one of the comment models:
 *  - PlainText: the first line is the summary, the lines after it the remarks (a blank line starts a
 *    new paragraph, a line break inside a paragraph is kept as a line break).
 *  - Html: XHTML; <div class="summary|remarks|example|returns"> and <dl class="parameters|columns|enums">
 *    with <dt>name</dt><dd>text</dd> pairs hold the parts, anything else belongs to the summary.
 *  - HtmlEncoded: the Html model with its markup written as encoded text.
 *  - JavaDoc: the first paragraph of the description is the summary, the other paragraphs the
 *    remarks; the tags @param name, @return(s), @example, @column name and @enum name hold the other
 *    parts. Paragraphs are separated by blank lines and may hold HTML markup.
 *  - XmlComments: <summary>, <remarks>, <example>, <returns>, <param name>, <column name> and
 *    <enum name> elements holding XML documentation markup (para, b, i, see, list, c, code ...).
 * Comment text arrives as markup (an element's inner XML), so character references in it are decoded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Jaltetor.TechWriter.Common
{
	/// <summary>
	/// Holds the parts of one comment as DocBook fragments. The Parse methods fill a block from a
	/// comment model, and Format writes it back in any model, so a comment can be read in one model
	/// and written in another.
	/// </summary>
	public class CommentBlock
	{
		/// <summary>
		/// A single part is null when it is empty, because ToFragment gives null for a fragment
		/// with no nodes. The writers treat null and an empty fragment alike.
		/// </summary>
		private DocBookFragment mSummary;
		private DocBookFragment mRemarks;
		private DocBookFragment mExample;
		private DocBookFragment mReturns;
		/// <summary>
		/// Keyed by the name from a name attribute, a dt term or the word after a JavaDoc tag. A
		/// later entry with the same name replaces the earlier one.
		/// </summary>
		private Dictionary<string, DocBookFragment> mColumns;
		private Dictionary<string, DocBookFragment> mEnums;
		private Dictionary<string, DocBookFragment> mParameters;

		/// <summary>
		/// The three dictionaries always exist, so the readers can add to them and Format can
		/// enumerate them without null checks. The single parts start out null.
		/// </summary>
		public CommentBlock()
		{
			mColumns = new Dictionary<string, DocBookFragment>();
			mEnums = new Dictionary<string, DocBookFragment>();
			mParameters = new Dictionary<string, DocBookFragment>();
		}

		public DocBookFragment Summary
		{
			get { return mSummary; }
			set { mSummary = value; }
		}

		public DocBookFragment Remarks
		{
			get { return mRemarks; }
			set { mRemarks = value; }
		}

		public DocBookFragment Example
		{
			get { return mExample; }
			set { mExample = value; }
		}

		public DocBookFragment Returns
		{
			get { return mReturns; }
			set { mReturns = value; }
		}

		/// <summary>
		/// Gives the live dictionary, so entries a caller adds or removes show up in the next
		/// Format.
		/// </summary>
		public IDictionary<string, DocBookFragment> Columns
		{
			get { return mColumns; }
		}

		public IDictionary<string, DocBookFragment> Enums
		{
			get { return mEnums; }
		}

		public IDictionary<string, DocBookFragment> Parameters
		{
			get { return mParameters; }
		}

		#region Parsing

		/// <summary>
		/// Reads a comment written in the comment model.
		/// </summary>
		public static CommentBlock Parse(string comments, CommentModel model)
		{
			// A null comment gives an empty block in every model. An empty string instead goes
			// through the model's reader and also ends with every part null.
			if (comments == null)
			{
				return new CommentBlock();
			}
			// HtmlEncoded is decoded once and then read as Html. PlainText and any model not
			// listed are decoded and read by FromPlainText.
			switch (model)
			{
				case CommentModel.Html:
					return ParseMarkup(comments, false);
				case CommentModel.HtmlEncoded:
					return ParseMarkup(WebUtility.HtmlDecode(comments), false);
				case CommentModel.XmlComments:
					return ParseMarkup(comments, true);
				case CommentModel.JavaDoc:
					return ParseJavaDoc(comments);
				default:
					return FromPlainText(WebUtility.HtmlDecode(comments));
			}
		}

		/// <summary>
		/// Reads plain text: the first line is the summary and the following lines are the remarks.
		/// </summary>
		public static CommentBlock FromPlainText(string text)
		{
			CommentBlock block = new CommentBlock();
			if (text == null)
			{
				return block;
			}
			// Line endings are made "\n" first, so "\r\n" does not split into an extra blank line,
			// which would start a new paragraph.
			string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			block.Summary = PlainTextToFragment(lines, 0, 1);
			// For one line of text the count is 0, so the loop in PlainTextToFragment never runs
			// and Remarks is null. For example, "Adds two numbers.\nUse with care." gives the
			// summary "Adds two numbers." and the remarks "Use with care.".
			block.Remarks = PlainTextToFragment(lines, 1, lines.Length - 1);
			return block;
		}

		/// <summary>
		/// Paragraphs from lines of text: blank lines separate paragraphs, other line breaks become lb
		/// instructions. Gives null when the lines hold no text.
		/// </summary>
		private static DocBookFragment PlainTextToFragment(string[] lines, int start, int count)
		{
			// Lines are trimmed, consecutive lines share one para joined by lb instructions, and a
			// blank line closes the para. For example, ["a", "b", "", "", "c"] gives para(a, lb,
			// b) and para(c), with no empty para for the second blank line.
			XmlDocument document = NewDocument();
			XmlElement para = null;
			for (int i = start; i < start + count; i++)
			{
				string line = lines[i].Trim();
				if (line.Length == 0)
				{
					para = null;
					continue;
				}
				if (para == null)
				{
					para = CreateElement(document, "para");
					document.DocumentElement.AppendChild(para);
				}
				else
				{
					para.AppendChild(document.CreateProcessingInstruction("lb", ""));
				}
				para.AppendChild(document.CreateTextNode(line));
			}
			return ToFragment(document.DocumentElement);
		}

		private static CommentBlock ParseMarkup(string comments, bool xmlComments)
		{
			// With no resolver, loading never fetches external resources. PreserveWhitespace keeps
			// the spaces between inline elements until FinishParagraph collapses them.
			XmlDocument source = new XmlDocument();
			source.XmlResolver = null;
			source.PreserveWhitespace = true;
			try
			{
				// The comment root lets several top-level elements and loose text load as one
				// document. Markup that is not well formed, such as an unclosed <br> or an entity
				// unknown to XML, falls back to plain text, with any tags left as text.
				source.LoadXml("<comment>" + comments + "</comment>");
			}
			catch (XmlException)
			{
				return FromPlainText(WebUtility.HtmlDecode(comments));
			}

			CommentBlock block = new CommentBlock();
			// The summary has its own document because it can come both from an explicit summary
			// part and from loose content. The explicit part is converted as soon as it is met,
			// and loose content is added after the loop, so loose text placed before a summary
			// element ends up after it.
			XmlDocument summary = NewDocument();
			List<XmlNode> rest = new List<XmlNode>();
			foreach (XmlNode node in source.DocumentElement.ChildNodes)
			{
				string part = null;
				// Names are lowercased, so <Summary> and <DIV class="Remarks"> are matched too.
				string name = node.LocalName.ToLowerInvariant();
				if (node.NodeType == XmlNodeType.Element)
				{
					// In XmlComments the element name is the part. In Html only a div or dl with a
					// class attribute is a part. Any other element, and a div without a class,
					// goes to the default case and joins the summary.
					if (xmlComments)
					{
						part = name;
					}
					else if (name == "div" || name == "dl")
					{
						XmlAttribute cssClass = node.Attributes["class"];
						part = (cssClass == null) ? null : cssClass.Value.ToLowerInvariant();
					}
				}
				switch (part)
				{
					case "summary":
						ConvertBlocks(node.ChildNodes, summary.DocumentElement);
						break;
					case "remarks":
						// A second remarks element replaces the first instead of being added to
						// it. The same holds for example and returns.
						block.Remarks = Convert(node.ChildNodes);
						break;
					case "example":
						block.Example = Convert(node.ChildNodes);
						break;
					case "returns":
						block.Returns = Convert(node.ChildNodes);
						break;
					case "param":
					case "parameters":
						ReadNamedParts(node, xmlComments, block.mParameters);
						break;
					case "column":
					case "columns":
						ReadNamedParts(node, xmlComments, block.mColumns);
						break;
					case "enum":
					case "enums":
						ReadNamedParts(node, xmlComments, block.mEnums);
						break;
					default:
						rest.Add(node);
						break;
				}
			}
			// Content outside the parts belongs to the summary.
			ConvertBlocks(rest, summary.DocumentElement);
			block.Summary = ToFragment(summary.DocumentElement);
			return block;
		}

		/// <summary>
		/// Reads a named part: an XML comments element with a name attribute, or the dt/dd pairs of an
		/// HTML definition list.
		/// </summary>
		private static void ReadNamedParts(XmlNode node, bool xmlComments, Dictionary<string, DocBookFragment> parts)
		{
			// In XmlComments each element names one entry, and an element without a name attribute
			// is dropped. In Html a dt sets the pending term and the next dd stores it. A dd with
			// no dt before it is ignored, and a dt followed by another dt loses its term.
			if (xmlComments)
			{
				XmlAttribute name = node.Attributes["name"];
				if (name != null)
				{
					parts[name.Value] = Convert(node.ChildNodes);
				}
				return;
			}
			string term = null;
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.LocalName == "dt")
				{
					term = child.InnerText.Trim();
				}
				else if (child.LocalName == "dd" && term != null)
				{
					parts[term] = Convert(child.ChildNodes);
					term = null;
				}
			}
		}

		/// <summary>
		/// Matches two line breaks with only spaces or tabs between them, so a line holding nothing
		/// but spaces also separates paragraphs.
		/// </summary>
		private static readonly Regex BlankLine = new Regex(@"\n[ \t]*\n");

		private static CommentBlock ParseJavaDoc(string comments)
		{
			CommentBlock block = new CommentBlock();
			string text = comments.Replace("\r\n", "\n").Replace('\r', '\n');

			// Split the description from the block tags, each tag starting a line with '@'.
			StringBuilder description = new StringBuilder();
			List<StringBuilder> tags = new List<StringBuilder>();
			foreach (string line in text.Split('\n'))
			{
				// Once the first tag is met, every later line that does not start a new tag
				// belongs to that tag, blank lines included. The description therefore never
				// resumes after a tag.
				if (line.TrimStart().StartsWith("@"))
				{
					tags.Add(new StringBuilder(line.Trim()));
				}
				else if (tags.Count > 0)
				{
					tags[tags.Count - 1].Append('\n').Append(line);
				}
				else
				{
					description.Append(line).Append('\n');
				}
			}

			// The trimmed description is split on blank lines. The first paragraph is the summary
			// and the rest are the remarks.
			string[] paragraphs = BlankLine.Split(description.ToString().Trim());
			block.Summary = JavaDocToFragment(paragraphs, 0, 1);
			block.Remarks = JavaDocToFragment(paragraphs, 1, paragraphs.Length - 1);

			foreach (StringBuilder tag in tags)
			{
				string value = tag.ToString();
				// The tag name runs up to the first space, tab or line break. For "@param count
				// the number", tagName is "@param" and content is "count the number", which the
				// block below splits into the name "count" and the text "the number".
				int space = value.IndexOfAny(new char[] { ' ', '\t', '\n' });
				string tagName = (space == -1) ? value : value.Substring(0, space);
				string content = (space == -1) ? string.Empty : value.Substring(space + 1).Trim();
				Dictionary<string, DocBookFragment> parts = null;
				// Any other tag, such as @see or @throws, leaves parts null and is dropped. Tag
				// names are matched exactly, so "@Param" is dropped as well.
				switch (tagName)
				{
					case "@return":
					case "@returns":
						block.Returns = JavaDocToFragment(content);
						break;
					case "@example":
						block.Example = JavaDocToFragment(content);
						break;
					case "@param":
						parts = block.mParameters;
						break;
					case "@column":
						parts = block.mColumns;
						break;
					case "@enum":
						parts = block.mEnums;
						break;
				}
				// A named tag with no content is dropped. A name with no text is stored with a
				// null fragment, because JavaDocToFragment("") gives null.
				if (parts != null && content.Length > 0)
				{
					space = content.IndexOfAny(new char[] { ' ', '\t', '\n' });
					string name = (space == -1) ? content : content.Substring(0, space);
					parts[name] = JavaDocToFragment((space == -1) ? string.Empty : content.Substring(space + 1).Trim());
				}
			}
			return block;
		}

		private static DocBookFragment JavaDocToFragment(string text)
		{
			string[] paragraphs = BlankLine.Split(text.Replace("\r\n", "\n").Trim());
			return JavaDocToFragment(paragraphs, 0, paragraphs.Length);
		}

		/// <summary>
		/// Converts JavaDoc paragraphs, each one HTML markup or, when it is not well formed, plain text.
		/// </summary>
		private static DocBookFragment JavaDocToFragment(string[] paragraphs, int start, int count)
		{
			// Each paragraph is read as XML inside a p. If that fails, the whole decoded paragraph
			// becomes one text node, so its tags show as text.
			XmlDocument document = NewDocument();
			for (int i = start; i < start + count; i++)
			{
				string paragraph = paragraphs[i].Trim();
				if (paragraph.Length == 0)
				{
					continue;
				}
				XmlDocument source = new XmlDocument();
				source.XmlResolver = null;
				source.PreserveWhitespace = true;
				try
				{
					source.LoadXml("<p>" + paragraph + "</p>");
				}
				catch (XmlException)
				{
					source.LoadXml("<p/>");
					source.DocumentElement.AppendChild(source.CreateTextNode(WebUtility.HtmlDecode(paragraph)));
				}
				// A paragraph holding only a block (a list, a table) gives that block.
				List<XmlNode> content = new List<XmlNode>();
				foreach (XmlNode node in source.DocumentElement.ChildNodes)
				{
					if (!IsBlank(node))
					{
						content.Add(node);
					}
				}
				// A paragraph that is only one block, such as "<ul><li>a</li></ul>", gives the
				// list itself and not a para around it.
				if (content.Count == 1 && IsBlock(content[0]))
				{
					ConvertBlocks(content, document.DocumentElement);
				}
				else
				{
					// The wrapping p is the single child of the source, so ConvertBlock makes it a
					// para, and blocks other than p, para, div or description are nested inside
					// that para.
					ConvertBlocks(source.ChildNodes, document.DocumentElement);
				}
			}
			return ToFragment(document.DocumentElement);
		}

		#endregion

		#region Markup to DocBook

		/// <summary>
		/// All converted nodes are built under a fragment root in the DocBook namespace, and
		/// ToFragment hands on its children. The writers match names by LocalName, so the namespace
		/// does not change the output.
		/// </summary>
		private static XmlDocument NewDocument()
		{
			XmlDocument document = new XmlDocument();
			document.PreserveWhitespace = true;
			document.AppendChild(document.CreateElement("fragment", DocBookFragment.DocBookNamespace));
			return document;
		}

		private static XmlElement CreateElement(XmlDocument document, string name)
		{
			return document.CreateElement(name, DocBookFragment.DocBookNamespace);
		}

		private static DocBookFragment ToFragment(XmlElement root)
		{
			// An empty root gives null and not an empty fragment. This is what keeps empty parts
			// null.
			if (root.ChildNodes.Count == 0)
			{
				return null;
			}
			return new DocBookFragment(root.ChildNodes);
		}

		private static DocBookFragment Convert(IEnumerable<XmlNode> nodes)
		{
			XmlDocument document = NewDocument();
			ConvertBlocks(nodes, document.DocumentElement);
			return ToFragment(document.DocumentElement);
		}

		private static DocBookFragment Convert(XmlNodeList nodes)
		{
			return Convert(ToList(nodes));
		}

		private static List<XmlNode> ToList(XmlNodeList nodes)
		{
			List<XmlNode> list = new List<XmlNode>();
			foreach (XmlNode node in nodes)
			{
				list.Add(node);
			}
			return list;
		}

		/// <summary>
		/// Only text and whitespace nodes can be blank. Elements, comments and processing
		/// instructions never are.
		/// </summary>
		private static bool IsBlank(XmlNode node)
		{
			return (node.NodeType == XmlNodeType.Text || node.NodeType == XmlNodeType.Whitespace || node.NodeType == XmlNodeType.SignificantWhitespace)
				&& node.Value.Trim().Length == 0;
		}

		/// <summary>
		/// The XML documentation containers (summary, remarks, value, description, listheader and
		/// so on) count as blocks. They are taken apart by ConvertBlock's default case, so a nested
		/// &lt;description&gt; yields its content as paragraphs.
		/// </summary>
		private static bool IsBlock(XmlNode node)
		{
			if (node.NodeType != XmlNodeType.Element)
			{
				return false;
			}
			switch (node.LocalName.ToLowerInvariant())
			{
				case "p":
				case "para":
				case "ul":
				case "ol":
				case "list":
				case "table":
				case "pre":
				case "img":
				case "div":
				case "blockquote":
				case "summary":
				case "remarks":
				case "example":
				case "returns":
				case "value":
				case "description":
				case "listheader":
					return true;
			}
			return false;
		}

		private static void ConvertBlocks(XmlNodeList nodes, XmlElement target)
		{
			ConvertBlocks(ToList(nodes), target);
		}

		/// <summary>
		/// Converts markup into DocBook blocks; runs of text and inline markup become paragraphs.
		/// </summary>
		private static void ConvertBlocks(IEnumerable<XmlNode> nodes, XmlElement target)
		{
			// Blocks close the open paragraph, and runs of inline nodes share one para. For
			// example, "Text <b>x</b><ul>...</ul> more" gives para(Text, emphasis), itemizedlist
			// and para(more).
			XmlDocument document = target.OwnerDocument;
			XmlElement para = null;
			foreach (XmlNode node in nodes)
			{
				if (IsBlock(node))
				{
					FinishParagraph(para);
					para = null;
					ConvertBlock(node, target);
				}
				else if (para != null || !IsBlank(node))
				{
					if (para == null)
					{
						para = CreateElement(document, "para");
						target.AppendChild(para);
					}
					ConvertInline(node, para);
				}
			}
			FinishParagraph(para);
		}

		private static void ConvertBlock(XmlNode node, XmlElement target)
		{
			XmlDocument document = target.OwnerDocument;
			XmlElement element;
			switch (node.LocalName.ToLowerInvariant())
			{
				case "p":
				case "para":
					element = CreateElement(document, "para");
					target.AppendChild(element);
					foreach (XmlNode child in node.ChildNodes)
					{
						ConvertInline(child, element);
					}
					FinishParagraph(element);
					break;
				case "ul":
				case "ol":
				case "list":
					XmlAttribute listType = node.Attributes["type"];
					// The list is numbered for ol, or for an XML documentation list whose type is
					// "number". Any other type gives itemizedlist. Only li and item children
					// become list items, so a listheader is left out.
					bool numbered = node.LocalName == "ol" || (listType != null && listType.Value == "number");
					element = CreateElement(document, numbered ? "orderedlist" : "itemizedlist");
					target.AppendChild(element);
					foreach (XmlNode child in node.ChildNodes)
					{
						if (child.LocalName == "li" || child.LocalName == "item")
						{
							XmlElement item = CreateElement(document, "listitem");
							element.AppendChild(item);
							// Item content is converted as blocks, so
							// <item><description>x</description></item> gives a listitem holding
							// para(x) once the description is taken apart.
							ConvertBlocks(child.ChildNodes, item);
						}
					}
					break;
				case "table":
					// The HTML table structure is copied element by element under informaltable,
					// keeping the HTML names.
					element = CreateElement(document, "informaltable");
					target.AppendChild(element);
					ConvertTable(node, element);
					break;
				case "pre":
					element = CreateElement(document, "programlisting");
					// Only the text is kept and any inner markup is dropped. FinishParagraph never
					// enters a programlisting, so its spacing and line breaks stay as they are.
					element.AppendChild(document.CreateTextNode(node.InnerText));
					target.AppendChild(element);
					break;
				case "img":
					target.AppendChild(CreateImage(node, document));
					break;
				default:
					// Containers such as div, description or value hand on their content.
					ConvertBlocks(node.ChildNodes, target);
					break;
			}
		}

		/// <summary>
		/// Recurses through row groups and rows. Only the listed names are copied, so a caption and
		/// loose text are dropped. Attributes without a namespace, such as colspan, are carried
		/// over.
		/// </summary>
		private static void ConvertTable(XmlNode node, XmlElement target)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				string name = child.LocalName.ToLowerInvariant();
				switch (name)
				{
					case "col":
					case "thead":
					case "tbody":
					case "tfoot":
					case "tr":
					case "td":
					case "th":
						XmlElement element = CreateElement(target.OwnerDocument, name);
						foreach (XmlAttribute attribute in child.Attributes)
						{
							if (attribute.NamespaceURI.Length == 0)
							{
								element.SetAttribute(attribute.LocalName, attribute.Value);
							}
						}
						target.AppendChild(element);
						if (name == "td" || name == "th")
						{
							ConvertCell(child, element);
						}
						else
						{
							ConvertTable(child, element);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Cells keep their content as it is, blocks as blocks and inline markup inline.
		/// </summary>
		private static void ConvertCell(XmlNode cell, XmlElement target)
		{
			// A cell takes blocks and inline content straight in, without wrapping the inline
			// content in a para. FinishParagraph is then run on the cell itself so that its text
			// is collapsed.
			foreach (XmlNode child in cell.ChildNodes)
			{
				if (IsBlock(child))
				{
					ConvertBlock(child, target);
				}
				else
				{
					ConvertInline(child, target);
				}
			}
			FinishParagraph(target);
		}

		private static XmlElement CreateImage(XmlNode img, XmlDocument document)
		{
			XmlElement media = CreateElement(document, "mediaobject");
			XmlElement imageObject = CreateElement(document, "imageobject");
			XmlElement imageData = CreateElement(document, "imagedata");
			XmlAttribute src = img.Attributes["src"];
			// A missing src gives an empty fileref. Other attributes, such as alt, are not kept.
			imageData.SetAttribute("fileref", (src == null) ? string.Empty : src.Value);
			imageObject.AppendChild(imageData);
			media.AppendChild(imageObject);
			return media;
		}

		private static void ConvertInline(XmlNode node, XmlElement target)
		{
			XmlDocument document = target.OwnerDocument;
			// Text is copied and lb instructions are kept. Comments and every other non-element
			// node are dropped.
			switch (node.NodeType)
			{
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
					target.AppendChild(document.CreateTextNode(node.Value));
					return;
				case XmlNodeType.ProcessingInstruction:
					if (node.Name == "lb")
					{
						target.AppendChild(document.CreateProcessingInstruction("lb", ""));
					}
					return;
				case XmlNodeType.Element:
					break;
				default:
					return;
			}

			if (IsBlock(node))
			{
				// Paragraph-like blocks met in inline context are flattened into the current
				// target. Lists, tables, pre and img are nested as blocks inside it.
				if (node.LocalName == "p" || node.LocalName == "para" || node.LocalName == "div" || node.LocalName == "description")
				{
					foreach (XmlNode child in node.ChildNodes)
					{
						ConvertInline(child, target);
					}
				}
				else
				{
					ConvertBlock(node, target);
				}
				return;
			}

			XmlElement element = null;
			// An element not listed here, such as span, leaves element null, so only its children
			// are added. An empty one, like <paramref name="x"/>, leaves nothing at all.
			switch (node.LocalName.ToLowerInvariant())
			{
				case "b":
				case "strong":
					element = CreateElement(document, "emphasis");
					element.SetAttribute("role", "strong");
					break;
				case "i":
				case "em":
				case "u":
					element = CreateElement(document, "emphasis");
					break;
				case "c":
				case "code":
				case "tt":
					element = CreateElement(document, "literal");
					break;
				case "a":
				case "see":
				case "seealso":
					XmlAttribute href = node.Attributes["href"];
					if (href == null)
					{
						href = node.Attributes["cref"];
					}
					if (href != null)
					{
						element = CreateElement(document, "link");
						element.SetAttribute("linkend", href.Value);
						// An empty link shows its target as text, so <see cref="M:Run"/> gives a
						// link whose text is "M:Run".
						if (node.ChildNodes.Count == 0)
						{
							element.AppendChild(document.CreateTextNode(href.Value));
						}
					}
					break;
				case "br":
					target.AppendChild(document.CreateProcessingInstruction("lb", ""));
					return;
			}
			XmlElement content = (element == null) ? target : element;
			foreach (XmlNode child in node.ChildNodes)
			{
				ConvertInline(child, content);
			}
			if (element != null)
			{
				target.AppendChild(element);
			}
		}

		private static readonly Regex WhiteSpace = new Regex(@"\s+");

		/// <summary>
		/// Markup white space is not content: runs of white space become one space, and none is kept at
		/// the start and end of the paragraph or around line breaks.
		/// </summary>
		private static void FinishParagraph(XmlElement para)
		{
			if (para == null)
			{
				return;
			}
			List<XmlText> texts = new List<XmlText>();
			CollectText(para, texts);
			for (int i = 0; i < texts.Count; i++)
			{
				XmlText text = texts[i];
				string value = WhiteSpace.Replace(text.Value, " ");
				// A text is trimmed at the start only when it is the very first child of its own
				// parent. Leading space inside an inline element that follows other text is kept.
				if (i == 0 && text.PreviousSibling == null)
				{
					value = value.TrimStart();
				}
				if (i == texts.Count - 1 && text.NextSibling == null)
				{
					value = value.TrimEnd();
				}
				if (IsLineBreak(text.PreviousSibling))
				{
					value = value.TrimStart();
				}
				if (IsLineBreak(text.NextSibling))
				{
					value = value.TrimEnd();
				}
				if (value.Length == 0)
				{
					text.ParentNode.RemoveChild(text);
				}
				else
				{
					text.Value = value;
				}
			}
		}

		/// <summary>
		/// Stops at nested paras, lists, tables and program listings. Their text is either finished
		/// by their own FinishParagraph call or, for program listings, kept as written.
		/// </summary>
		private static void CollectText(XmlNode node, List<XmlText> texts)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.Text)
				{
					texts.Add((XmlText)child);
				}
				else if (child.NodeType == XmlNodeType.Element && child.LocalName != "programlisting" && child.LocalName != "para"
					&& child.LocalName != "itemizedlist" && child.LocalName != "orderedlist" && child.LocalName != "informaltable")
				{
					CollectText(child, texts);
				}
			}
		}

		private static bool IsLineBreak(XmlNode node)
		{
			return node != null && node.NodeType == XmlNodeType.ProcessingInstruction && node.Name == "lb";
		}

		#endregion

		#region Formatting

		/// <summary>
		/// Writes the comment in the comment model; summaryOnly leaves out every part but the summary.
		/// </summary>
		public string Format(CommentModel model, bool summaryOnly)
		{
			// HtmlEncoded is the Html output encoded as text, so "<p>a</p>" becomes
			// "&lt;p&gt;a&lt;/p&gt;". PlainText and any model not listed use FormatPlainText.
			switch (model)
			{
				case CommentModel.Html:
					return FormatMarkup(false, summaryOnly);
				case CommentModel.HtmlEncoded:
					return WebUtility.HtmlEncode(FormatMarkup(false, summaryOnly));
				case CommentModel.XmlComments:
					return FormatMarkup(true, summaryOnly);
				case CommentModel.JavaDoc:
					return FormatJavaDoc(summaryOnly);
				default:
					return FormatPlainText(summaryOnly);
			}
		}

		/// <summary>
		/// Writes the comment as the content of the writer's current element.
		/// </summary>
		public void FormatToXml(CommentModel model, bool summaryOnly, XmlWriter writer)
		{
			// Plain text is escaped by WriteString. The other models are written raw so their
			// markup becomes child elements. HtmlEncoded output is already encoded, so it still
			// arrives as text.
			if (model == CommentModel.PlainText)
			{
				writer.WriteString(Format(model, summaryOnly));
			}
			else
			{
				writer.WriteRaw(Format(model, summaryOnly));
			}
		}

		private static bool HasContent(DocBookFragment fragment)
		{
			return fragment != null && fragment.Nodes.Count > 0;
		}

		/// <summary>
		/// Only the summary and remarks are written, and the other parts are lost in this model. A
		/// single "\n" separates them, so "A" and "B" give "A\nB", which FromPlainText reads back
		/// as the same two parts as long as the summary is one line.
		/// </summary>
		private string FormatPlainText(bool summaryOnly)
		{
			StringBuilder builder = new StringBuilder();
			if (HasContent(mSummary))
			{
				builder.Append(ToPlainText(mSummary));
			}
			if (!summaryOnly && HasContent(mRemarks))
			{
				builder.Append("\n").Append(ToPlainText(mRemarks));
			}
			return builder.ToString();
		}

		/// <summary>
		/// Each top-level block is turned into trimmed text, and blocks are joined by a blank line.
		/// Blocks that give no text are skipped.
		/// </summary>
		private static string ToPlainText(DocBookFragment fragment)
		{
			List<string> blocks = new List<string>();
			foreach (XmlNode node in fragment.Nodes)
			{
				StringBuilder builder = new StringBuilder();
				AppendPlainText(node, builder);
				string text = builder.ToString().Trim();
				if (text.Length > 0)
				{
					blocks.Add(text);
				}
			}
			return string.Join("\n\n", blocks.ToArray());
		}

		/// <summary>
		/// lb becomes a line break, paras, list items and rows start on a new line, and each cell
		/// is followed by a space. List numbers and bullets are not written, so a row of cells a
		/// and b gives "a b ".
		/// </summary>
		private static void AppendPlainText(XmlNode node, StringBuilder builder)
		{
			switch (node.NodeType)
			{
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
					builder.Append(node.Value);
					break;
				case XmlNodeType.ProcessingInstruction:
					if (node.Name == "lb")
					{
						builder.Append("\n");
					}
					break;
				case XmlNodeType.Element:
					bool line = node.LocalName == "para" || node.LocalName == "listitem" || node.LocalName == "tr";
					if (line && builder.Length > 0 && builder[builder.Length - 1] != '\n')
					{
						builder.Append("\n");
					}
					foreach (XmlNode child in node.ChildNodes)
					{
						AppendPlainText(child, builder);
					}
					if (node.LocalName == "td" || node.LocalName == "th")
					{
						builder.Append(" ");
					}
					break;
			}
		}

		private string FormatJavaDoc(bool summaryOnly)
		{
			List<string> paragraphs = new List<string>();
			AddJavaDocParagraphs(mSummary, paragraphs);
			if (!summaryOnly)
			{
				AddJavaDocParagraphs(mRemarks, paragraphs);
			}
			StringBuilder builder = new StringBuilder(string.Join("\n\n", paragraphs.ToArray()));
			if (!summaryOnly)
			{
				AppendJavaDocTags("@param", mParameters, builder);
				AppendJavaDocTags("@column", mColumns, builder);
				AppendJavaDocTags("@enum", mEnums, builder);
				AppendJavaDocTag("@return", mReturns, builder);
				AppendJavaDocTag("@example", mExample, builder);
			}
			return builder.ToString();
		}

		private static void AddJavaDocParagraphs(DocBookFragment fragment, List<string> paragraphs)
		{
			if (!HasContent(fragment))
			{
				return;
			}
			foreach (XmlNode node in fragment.Nodes)
			{
				StringBuilder builder = new StringBuilder();
				XmlWriter writer = CreateMarkupWriter(builder);
				// A para is written as its content only, with no <p>, while other blocks such as
				// lists or tables are written as HTML. The writer is closed before the builder is
				// read so that everything it buffered is flushed.
				if (node.LocalName == "para")
				{
					WriteChildren(node, writer, false);
				}
				else
				{
					WriteMarkup(node, writer, false);
				}
				writer.Close();
				if (builder.ToString().Trim().Length > 0)
				{
					paragraphs.Add(builder.ToString());
				}
			}
		}

		private static void AppendJavaDocTags(string tag, Dictionary<string, DocBookFragment> parts, StringBuilder builder)
		{
			foreach (KeyValuePair<string, DocBookFragment> part in parts)
			{
				AppendJavaDocTag(tag + " " + part.Key, part.Value, builder);
			}
		}

		private static void AppendJavaDocTag(string tag, DocBookFragment fragment, StringBuilder builder)
		{
			if (!HasContent(fragment))
			{
				return;
			}
			List<string> paragraphs = new List<string>();
			AddJavaDocParagraphs(fragment, paragraphs);
			// With no description, the builder is still empty, so the first tag does not start
			// with a line break.
			if (builder.Length > 0)
			{
				builder.Append("\n");
			}
			// Paragraphs of a tag are separated by blank lines. ParseJavaDoc keeps such lines with
			// the tag until the next line that starts with '@'.
			builder.Append(tag).Append(" ").Append(string.Join("\n\n", paragraphs.ToArray()));
		}

		/// <summary>
		/// Parts are written in the order summary, remarks, example, parameters, columns, enums and
		/// returns, all by one writer.
		/// </summary>
		private string FormatMarkup(bool xmlComments, bool summaryOnly)
		{
			StringBuilder builder = new StringBuilder();
			XmlWriter writer = CreateMarkupWriter(builder);
			WritePart(writer, xmlComments, "summary", mSummary);
			if (!summaryOnly)
			{
				WritePart(writer, xmlComments, "remarks", mRemarks);
				WritePart(writer, xmlComments, "example", mExample);
				WriteNamedParts(writer, xmlComments, "param", "parameters", mParameters);
				WriteNamedParts(writer, xmlComments, "column", "columns", mColumns);
				WriteNamedParts(writer, xmlComments, "enum", "enums", mEnums);
				WritePart(writer, xmlComments, "returns", mReturns);
			}
			writer.Close();
			return builder.ToString();
		}

		private static XmlWriter CreateMarkupWriter(StringBuilder builder)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			// Fragment conformance lets the writer emit several top-level elements and loose text,
			// and no XML declaration is written.
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			settings.OmitXmlDeclaration = true;
			return XmlWriter.Create(builder, settings);
		}

		private static void WritePart(XmlWriter writer, bool xmlComments, string part, DocBookFragment fragment)
		{
			// An empty part is left out entirely, with no empty summary or div element.
			if (!HasContent(fragment))
			{
				return;
			}
			if (xmlComments)
			{
				writer.WriteStartElement(part);
			}
			else
			{
				writer.WriteStartElement("div");
				writer.WriteAttributeString("class", part);
			}
			foreach (XmlNode node in fragment.Nodes)
			{
				WriteMarkup(node, writer, xmlComments);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// In Html all the entries of one kind share a single dl with the list class. In
		/// XmlComments each entry is its own element with a name attribute. An entry with a null
		/// fragment is still written, as an empty element such as &lt;param name="x" /&gt;.
		/// </summary>
		private static void WriteNamedParts(XmlWriter writer, bool xmlComments, string element, string list, Dictionary<string, DocBookFragment> parts)
		{
			if (parts.Count == 0)
			{
				return;
			}
			if (!xmlComments)
			{
				writer.WriteStartElement("dl");
				writer.WriteAttributeString("class", list);
			}
			foreach (KeyValuePair<string, DocBookFragment> part in parts)
			{
				if (xmlComments)
				{
					writer.WriteStartElement(element);
					writer.WriteAttributeString("name", part.Key);
				}
				else
				{
					writer.WriteElementString("dt", part.Key);
					writer.WriteStartElement("dd");
				}
				if (part.Value != null)
				{
					foreach (XmlNode node in part.Value.Nodes)
					{
						WriteMarkup(node, writer, xmlComments);
					}
				}
				writer.WriteEndElement();
			}
			if (!xmlComments)
			{
				writer.WriteEndElement();
			}
		}

		private static void WriteChildren(XmlNode node, XmlWriter writer, bool xmlComments)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				WriteMarkup(child, writer, xmlComments);
			}
		}

		/// <summary>
		/// Writes DocBook as HTML, or as XML documentation markup for the XmlComments model.
		/// </summary>
		private static void WriteMarkup(XmlNode node, XmlWriter writer, bool xmlComments)
		{
			// Text is escaped by WriteString, and lb becomes an empty br element. The inline
			// mapping mirrors ConvertInline, so emphasis with role strong or bold becomes b and
			// other emphasis becomes i.
			switch (node.NodeType)
			{
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
					writer.WriteString(node.Value);
					return;
				case XmlNodeType.ProcessingInstruction:
					if (node.Name == "lb")
					{
						writer.WriteStartElement("br");
						writer.WriteEndElement();
					}
					return;
				case XmlNodeType.Element:
					break;
				default:
					return;
			}

			string name = node.LocalName;
			switch (name)
			{
				case "para":
					writer.WriteStartElement(xmlComments ? "para" : "p");
					WriteChildren(node, writer, xmlComments);
					writer.WriteEndElement();
					break;
				case "emphasis":
					XmlAttribute role = node.Attributes["role"];
					writer.WriteStartElement((role != null && (role.Value == "strong" || role.Value == "bold")) ? "b" : "i");
					WriteChildren(node, writer, xmlComments);
					writer.WriteEndElement();
					break;
				case "link":
					XmlAttribute linkend = node.Attributes["linkend"];
					if (linkend == null)
					{
						// A link created outside this class may carry its target only as an xlink
						// href. In that case the namespaced attribute is used.
						linkend = node.Attributes["href", "http://www.w3.org/1999/xlink"];
					}
					writer.WriteStartElement("a");
					writer.WriteAttributeString("href", (linkend == null) ? string.Empty : linkend.Value);
					WriteChildren(node, writer, xmlComments);
					writer.WriteEndElement();
					break;
				case "literal":
					writer.WriteStartElement(xmlComments ? "c" : "code");
					WriteChildren(node, writer, xmlComments);
					writer.WriteEndElement();
					break;
				case "programlisting":
					writer.WriteElementString("pre", node.InnerText);
					break;
				case "itemizedlist":
				case "orderedlist":
					writer.WriteStartElement(name == "orderedlist" ? "ol" : "ul");
					foreach (XmlNode item in node.ChildNodes)
					{
						if (item.LocalName == "listitem")
						{
							writer.WriteStartElement("li");
							// An item that holds only one para is written without the p, so a list
							// read as <li>text</li> is written back the same way.
							XmlElement single = SingleParagraph(item);
							WriteChildren((single != null) ? single : item, writer, xmlComments);
							writer.WriteEndElement();
						}
					}
					writer.WriteEndElement();
					break;
				case "informaltable":
				case "col":
				case "thead":
				case "tbody":
				case "tfoot":
				case "tr":
				case "td":
				case "th":
					writer.WriteStartElement(name == "informaltable" ? "table" : name);
					foreach (XmlAttribute attribute in node.Attributes)
					{
						if (attribute.NamespaceURI.Length == 0)
						{
							writer.WriteAttributeString(attribute.LocalName, attribute.Value);
						}
					}
					WriteChildren(node, writer, xmlComments);
					writer.WriteEndElement();
					break;
				case "mediaobject":
					// The image data is found by local name at any depth, so the namespace does
					// not matter. Without a fileref nothing is written.
					XmlNode imageData = node.SelectSingleNode(".//*[local-name() = 'imagedata']");
					if (imageData != null && imageData.Attributes["fileref"] != null)
					{
						writer.WriteStartElement("img");
						writer.WriteAttributeString("src", imageData.Attributes["fileref"].Value);
						writer.WriteEndElement();
					}
					break;
				default:
					WriteChildren(node, writer, xmlComments);
					break;
			}
		}

		/// <summary>
		/// The paragraph of a list item that holds nothing else, or null.
		/// </summary>
		private static XmlElement SingleParagraph(XmlNode item)
		{
			// Blank text is skipped. A second para or any other content makes the result null, and
			// an item with no content gives null too.
			XmlElement single = null;
			foreach (XmlNode child in item.ChildNodes)
			{
				if (IsBlank(child))
				{
					continue;
				}
				if (single != null || child.LocalName != "para")
				{
					return null;
				}
				single = (XmlElement)child;
			}
			return single;
		}

		#endregion
	}
}
