/*
 * Fills the report object model from an XML reader positioned on an element's start tag. It covers
 * page parts, rich text, images, metafiles and frames. Each loader reads its attributes while
 * still on the start tag and returns at once for an empty element. It then walks forward, looking
 * up node names in its symbol table: a child start tag creates the child through the container's
 * Add method and passes it to that child's loader. An end tag with code 1 ends the container.
 * Child loaders consume through their own end tag.
 */
namespace Obmevel.Report.IO
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Diagnostics;

	using Obmevel.Report.Text;
	using Obmevel.Report.Section;
	using Obmevel.Utils;
	using Obmevel.Utils.Inflater;

	internal partial class Reader
	{
		/// <summary>
		/// Repeat and height fall back to the header's current values when the attributes are
		/// absent. The IsEmptyElement test must come after the attribute reads and before Next(),
		/// because Next() moves off the start tag. An empty Header has no end tag to wait for, so
		/// without this return the loop would run on into the following siblings.
		/// </summary>
		private void LoadHeader(IHeader header)
		{
			header.Repeat=GetAttribute("Repeat", header.Repeat);

			header.Height=LoadHeight(header.Height);

			if(_reader.IsEmptyElement)
				return;

			while(Next()) if(_headerSymbols.ContainsKey(_reader.Name))
			{
				switch(_reader.NodeType)
				{
					// Positioned children (codes 2 to 12, 22 and 23) get Left, Top and Angle, each
					// defaulting to 0, and are created through the header itself. Shapes (13 to
					// 21) are added to header.Shapes without position arguments. Image and
					// Metafile resolve their Source through GetImage and GetMetafile before the
					// Add call. PageReference also passes Reference, and Frame passes FactoryId
					// and ExtensionId.
					case XmlNodeType.Element : switch(_headerSymbols[_reader.Name])
					{
						case 2: LoadText(header.AddText(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 3: LoadImage(header.AddImage(GetImage(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 4: LoadGroup(header.AddGroup(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 5: LoadGrid(header.AddGrid(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 6: LoadList(header.AddList(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 7: LoadTree(header.AddTree(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 8: LoadFlow(header.AddFlow(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 9: LoadSite(header.AddSite(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 10: LoadCanvas(header.AddCanvas(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 11: LoadPageNumber(header.AddPageNumber(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 12: LoadPageReference(header.AddPageReference(GetAttribute("Reference",(string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 13: LoadLabel(header.Shapes.AddLabel()); break;
						case 14: LoadLine(header.Shapes.AddLine()); break;
						case 15: LoadPolyline(header.Shapes.AddPolyline()); break;
						case 16: LoadPolygon(header.Shapes.AddPolygon());break;
						case 17: LoadRectangle(header.Shapes.AddRectangle()); break;
						case 18: LoadEllipse(header.Shapes.AddEllipse());break;
						case 19: LoadArc(header.Shapes.AddArc()); break;
						case 20: LoadPie(header.Shapes.AddPie()); break;
						case 21: LoadPath(header.Shapes.AddPath()); break;
						case 22: LoadMetafile(header.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0)));  break;
						case 23: LoadFrame(header.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0)));  break;
					}
					break;

					// Only the header's own end tag (code 1) ends the load. Each child loader
					// returns while on its own end tag, and the next Next() moves past it, so a
					// child's end tag that does reach this case is passed over.
					case XmlNodeType.EndElement : if(_headerSymbols[_reader.Name]==1) return; break;
				}
			}
		}

		/// <summary>
		/// Follows the same steps as LoadHeader against _footerSymbols, whose codes match the
		/// header table case for case.
		/// </summary>
		private void LoadFooter(IFooter footer)
		{
			footer.Repeat=GetAttribute("Repeat", footer.Repeat);

			footer.Height=LoadHeight(footer.Height);

			if(_reader.IsEmptyElement)
				return;

			while(Next()) if(_footerSymbols.ContainsKey(_reader.Name))
			{
				switch(_reader.NodeType)
				{
					case XmlNodeType.Element : switch(_footerSymbols[_reader.Name])
					{
						case 2: LoadText(footer.AddText(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 3: LoadImage(footer.AddImage(GetImage(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 4: LoadGroup(footer.AddGroup(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 5: LoadGrid(footer.AddGrid(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 6: LoadList(footer.AddList(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 7: LoadTree(footer.AddTree(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 8: LoadFlow(footer.AddFlow(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 9: LoadSite(footer.AddSite(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 10: LoadCanvas(footer.AddCanvas(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 11: LoadPageNumber(footer.AddPageNumber(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 12: LoadPageReference(footer.AddPageReference(GetAttribute("Reference",(string)null),GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 13: LoadLabel(footer.Shapes.AddLabel()); break;
						case 14: LoadLine(footer.Shapes.AddLine()); break;
						case 15: LoadPolyline(footer.Shapes.AddPolyline()); break;
						case 16: LoadPolygon(footer.Shapes.AddPolygon()); break;
						case 17: LoadRectangle(footer.Shapes.AddRectangle()); break;
						case 18: LoadEllipse(footer.Shapes.AddEllipse()); break;
						case 19: LoadArc(footer.Shapes.AddArc()); break;
						case 20: LoadPie(footer.Shapes.AddPie()); break;
						case 21: LoadPath(footer.Shapes.AddPath()); break;
						case 22: LoadMetafile(footer.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0)));  break;
						case 23: LoadFrame(footer.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0)));  break;
					}
					break;

					case XmlNodeType.EndElement : if(_footerSymbols[_reader.Name]==1) return; break;
				}
			}
		}

		/// <summary>
		/// Works like LoadHeader except that no height is read. The child elements and their codes
		/// are identical.
		/// </summary>
		private void LoadWatermark(IWatermark watermark)
		{
			watermark.Repeat=GetAttribute("Repeat", watermark.Repeat);

			if(_reader.IsEmptyElement)
				return;

			while(Next()) if(_watermarkSymbols.ContainsKey(_reader.Name))
			{
				switch(_reader.NodeType)
				{
					case XmlNodeType.Element : switch(_watermarkSymbols[_reader.Name])
					{
						case 2: LoadText(watermark.AddText(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 3: LoadImage(watermark.AddImage(GetImage(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 4: LoadGroup(watermark.AddGroup(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 5: LoadGrid(watermark.AddGrid(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 6: LoadList(watermark.AddList(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 7: LoadTree(watermark.AddTree(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 8: LoadFlow(watermark.AddFlow(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 9: LoadSite(watermark.AddSite(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 10: LoadCanvas(watermark.AddCanvas(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 11: LoadPageNumber(watermark.AddPageNumber(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 12: LoadPageReference(watermark.AddPageReference(GetAttribute("Reference",(string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 13: LoadLabel(watermark.Shapes.AddLabel()); break;
						case 14: LoadLine(watermark.Shapes.AddLine()); break;
						case 15: LoadPolyline(watermark.Shapes.AddPolyline()); break;
						case 16: LoadPolygon(watermark.Shapes.AddPolygon()); break;
						case 17: LoadRectangle(watermark.Shapes.AddRectangle()); break;
						case 18: LoadEllipse(watermark.Shapes.AddEllipse()); break;
						case 19: LoadArc(watermark.Shapes.AddArc()); break;
						case 20: LoadPie(watermark.Shapes.AddPie()); break;
						case 21: LoadPath(watermark.Shapes.AddPath()); break;
						case 22: LoadMetafile(watermark.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 23: LoadFrame(watermark.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
					}
					break;

					case XmlNodeType.EndElement : if(_watermarkSymbols[_reader.Name]==1) return; break;
				}
			}
		}

		/// <summary>
		/// Works like LoadWatermark: Repeat is read, no height, and the same 23 codes.
		/// </summary>
		private void LoadDecoration(IDecoration decoration)
		{
			decoration.Repeat=GetAttribute("Repeat", decoration.Repeat);

			if(_reader.IsEmptyElement)
				return;

			while(Next()) if(_decorationSymbols.ContainsKey(_reader.Name))
			{
				switch(_reader.NodeType)
				{
					case XmlNodeType.Element : switch(_decorationSymbols[_reader.Name])
					{
						case 2: LoadText(decoration.AddText(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 3: LoadImage(decoration.AddImage(GetImage(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 4: LoadGroup(decoration.AddGroup(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 5: LoadGrid(decoration.AddGrid(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 6: LoadList(decoration.AddList(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 7: LoadTree(decoration.AddTree(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 8: LoadFlow(decoration.AddFlow(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 9: LoadSite(decoration.AddSite(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 10: LoadCanvas(decoration.AddCanvas(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 11: LoadPageNumber(decoration.AddPageNumber(GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 12: LoadPageReference(decoration.AddPageReference(GetAttribute("Reference",(string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0))); break;
						case 13: LoadLabel(decoration.Shapes.AddLabel()); break;
						case 14: LoadLine(decoration.Shapes.AddLine()); break;
						case 15: LoadPolyline(decoration.Shapes.AddPolyline()); break;
						case 16: LoadPolygon(decoration.Shapes.AddPolygon()); break;
						case 17: LoadRectangle(decoration.Shapes.AddRectangle()); break;
						case 18: LoadEllipse(decoration.Shapes.AddEllipse()); break;
						case 19: LoadArc(decoration.Shapes.AddArc()); break;
						case 20: LoadPie(decoration.Shapes.AddPie()); break;
						case 21: LoadPath(decoration.Shapes.AddPath()); break;
						case 22: LoadMetafile(decoration.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0)));  break;
						case 23: LoadFrame(decoration.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null), GetAttribute("Left", (float)0), GetAttribute("Top", (float)0), GetAttribute("Angle", (float)0)));  break;
					}
					break;

					case XmlNodeType.EndElement : if(_decorationSymbols[_reader.Name]==1) return; break;
				}
			}
		}

		/// <summary>
		/// The style is loaded before the other attributes and becomes the base style for every
		/// content run. Nested links and blocks derive their own styles from it.
		/// </summary>
		private void LoadText(IText text)
		{
			Obmevel.Report.Text.Style style=LoadStyle(text.Style);

			text.Id=GetAttribute("Id", (string)null);
			text.Style=style;
			text.Width=LoadWidth(text.Width);
			// Enum.Parse here is case-sensitive and throws ArgumentException for a value that is
			// not a TextAlignment member. A missing attribute yields Left.
			text.Alignment=(TextAlignment)System.Enum.Parse(typeof(TextAlignment), GetAttribute("Alignment", "Left"));
			text.Indent=GetAttribute("Indent", text.Indent);
			text.Interval=GetAttribute("Interval", text.Interval);
			text.Leader=GetAttribute("Leader",(string)null);
			text.KeepSolid=GetAttribute("KeepSolid", text.KeepSolid);
			text.KeepWithNext=GetAttribute("KeepWithNext", text.KeepWithNext);

			// Spacings are gathered into one property collection, first from the Spacings
			// attribute split by Converter.Split, then through the further LoadSpacings calls,
			// including Spacings children met in the loop below. GetSpacings builds the result
			// only after the whole element is read. A null result leaves text.Spacings unchanged.
			PropertyCollection properties=new PropertyCollection();
			LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
			LoadSpacings("Spacings", "Spacings", properties);

			if(!_reader.IsEmptyElement)
			{
				// Whitespace must be reported inside text so that spaces between words and around
				// inline elements become content. It is set back to None after the loop, so later
				// Next()-based loading does not get whitespace nodes. For an empty Text element
				// the setting is never changed.
				_reader.WhitespaceHandling = WhitespaceHandling.All;
				bool loop=true;

				while(loop)
				{
					if(_reader.EOF)
						break;

					// Uses Read() rather than Next() so that text and whitespace nodes are seen.
					// The EOF check above stops the loop if the document ends before the Text end
					// tag.
					_reader.Read();

					switch(_reader.NodeType)
					{
						case XmlNodeType.SignificantWhitespace:
						case XmlNodeType.Text:
						case XmlNodeType.Whitespace:
							// Character content becomes a run in the base style with no hyperlink.
							// For example, <Text>Hello <Block>big</Block> world</Text> yields
							// three runs: "Hello " and " world" in the base style, and "big" in
							// the block's style added by LoadTextBlock.
							text.AddContent(_reader.Value, style, null);
							break;

						case XmlNodeType.Element:
							// An unknown inline element is skipped as a tag only. Its character
							// content is still read by this loop and added in the base style.
							if(!_textSymbols.ContainsKey(_reader.Name))
								continue;

							switch(_textSymbols[_reader.Name])
							{
								case 2: LoadSpacings("Spacings", "", properties); break;
								case 3: LoadTextLink(text, style); break;
								case 4: LoadTextBlock(text, style, null); break;
								case 5: LoadTextMergeCode(text, style, null); break;
								case 6: LoadTextDateTime(text, style, null);break;
								case 7: LoadTextInjector(text, style, null); break;
							}

							break;

						case XmlNodeType.EndElement:
							// Only the Text end tag stops the loop. End tags of MergeCode,
							// DateTime and Injector map to codes other than 1 and are passed over,
							// because those loaders do not advance the reader.
							if(_textSymbols.ContainsKey(_reader.Name) && _textSymbols[_reader.Name]==1)
								loop=false;

							break;

						case XmlNodeType.Attribute:
							break;
					}
				}

				_reader.WhitespaceHandling = WhitespaceHandling.None;
			}

			Spacings spacings=GetSpacings("Spacings", properties);
			if(spacings!=null)
				text.Spacings=spacings;
		}

		/// <summary>
		/// Creates one Hyperlink from Reference and attaches it to every run read until the Link
		/// end tag. This includes runs from nested Blocks, merge codes, dates and injectors. The
		/// link's style is derived from the enclosing style, and an empty Link adds nothing.
		/// </summary>
		private void LoadTextLink(IText text, Obmevel.Report.Text.Style style)
		{
			Hyperlink hyperlink=new Hyperlink(GetAttribute("Reference", (string)null));
			style=LoadStyle(style);

			if(_reader.IsEmptyElement)
				return;

			while(!_reader.EOF)
			{
				_reader.Read();

				switch(_reader.NodeType)
				{
					case XmlNodeType.Whitespace:
					case XmlNodeType.Text:
						text.AddContent(_reader.Value, style, hyperlink);
						break;

					case XmlNodeType.Element:
						if(!_textLinkSymbols.ContainsKey(_reader.Name))
							continue;

						switch(_textLinkSymbols[_reader.Name])
						{
							case 2: LoadTextBlock(text, style, hyperlink); break;
							case 3: LoadTextMergeCode(text, style, hyperlink); break;
							case 4: LoadTextDateTime(text, style, hyperlink);break;
							case 5: LoadTextInjector(text, style, hyperlink); break;
						}

						break;

					case XmlNodeType.EndElement:
						if(_textLinkSymbols.ContainsKey(_reader.Name) && _textLinkSymbols[_reader.Name]==1)
							return;

						break;
				}
			}
		}

		/// <summary>
		/// Derives the block's style from the enclosing one and applies it, with the inherited
		/// hyperlink, which may be null, to all content up to the Block end tag.
		/// </summary>
		private void LoadTextBlock(IText text, Obmevel.Report.Text.Style style, Hyperlink hyperlink)
		{
			style=LoadStyle(style);

			if(_reader.IsEmptyElement)
				return;

			while(!_reader.EOF)
			{
				_reader.Read();

				switch(_reader.NodeType)
				{
					case XmlNodeType.Whitespace:
					case XmlNodeType.Text:
						text.AddContent(_reader.Value, style, hyperlink);
						break;

					case XmlNodeType.Element:
						if(!_textBlockSymbols.ContainsKey(_reader.Name))
							continue;

						switch(_textBlockSymbols[_reader.Name])
						{
							// A Link inside a Block creates a new Hyperlink for that link's
							// content only, replacing the one the block inherited. When the Link
							// ends, the block's later runs go back to the inherited hyperlink.
							case 2: LoadTextLink(text, style); break;
							case 3: LoadTextMergeCode(text, style, hyperlink);break;
							case 4: LoadTextDateTime(text, style, hyperlink); break;
							case 5: LoadTextInjector(text, style, hyperlink); break;
						}

						break;

					case XmlNodeType.EndElement:
						if(_textBlockSymbols.ContainsKey(_reader.Name) && _textBlockSymbols[_reader.Name]==1)
							return;

						break;
				}
			}
		}

		/// <summary>
		/// Asks the report callback for the value of the named merge code and adds it as a run.
		/// With no callback nothing is added. The reader is not advanced, so the enclosing loop
		/// handles any content or end tag of this element.
		/// </summary>
		private void LoadTextMergeCode(IText text, Obmevel.Report.Text.Style style, Hyperlink hyperlink)
		{
			if(_report.Callback!=null)
				text.AddContent(_report.Callback.OnMergeCode(GetAttribute("Name",(string)null)), style, hyperlink);
		}

		/// <summary>
		/// Formats the current local time when the report is loaded, using the Format attribute. A
		/// missing Format passes null, which DateTime.ToString treats as the general "G" format.
		/// </summary>
		private void LoadTextDateTime(IText text, Obmevel.Report.Text.Style style, Hyperlink hyperlink)
		{
			text.AddContent(DateTime.Now.ToString(GetAttribute("Format", (string)null)), style, hyperlink);
		}

		/// <summary>
		/// Hands the text, style and hyperlink to the callback so it can add content itself.
		/// Without a callback the element contributes nothing.
		/// </summary>
		private void LoadTextInjector(IText text, Obmevel.Report.Text.Style style, Hyperlink hyperlink)
		{
			if(_report.Callback!=null)
				_report.Callback.OnInjector(GetAttribute("Name", (string)null), text, style, hyperlink);
		}

		/// <summary>
		/// Reads Id, width, height and spacings, then scans to the Image end tag. Only Spacings
		/// children are handled, and every other node is passed over.
		/// </summary>
		private void LoadImage(IImage image)
		{
			image.Id=GetAttribute("Id", (string)null);
			image.Width=LoadWidth(image.Width);
			image.Height=LoadHeight(image.Height);

			PropertyCollection properties=new PropertyCollection();
			LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
			LoadSpacings("Spacings", "Spacings", properties);

			if(!_reader.IsEmptyElement)
			{
				bool loop=true;

				while(loop && Next())
				{
					if(!_imageSymbols.ContainsKey(_reader.Name))
						continue;

					switch(_reader.NodeType)
					{
						case XmlNodeType.Element : if(_imageSymbols[_reader.Name]==2) LoadSpacings("Spacings", "", properties); break;
						case XmlNodeType.EndElement : if(_imageSymbols[_reader.Name]==1) loop=false; break;
					}
				}
			}

			Spacings spacings=GetSpacings("Spacings", properties);
			if(spacings!=null)
				image.Spacings=spacings;
		}

		/// <summary>
		/// Works like LoadImage but reads no height from the element.
		/// </summary>
		private void LoadMetafile(IMetafile metafile)
		{
			metafile.Id=GetAttribute("Id", (string)null);
			metafile.Width=LoadWidth(metafile.Width);

			PropertyCollection properties=new PropertyCollection();
			LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
			LoadSpacings("Spacings", "Spacings", properties);

			if(!_reader.IsEmptyElement)
			{
				bool loop=true;

				while(loop && Next())
				{
					if(!_metafileSymbols.ContainsKey(_reader.Name))
						continue;

					switch(_reader.NodeType)
					{
						case XmlNodeType.Element : if(_metafileSymbols[_reader.Name]==2) LoadSpacings("Spacings", "", properties); break;
						case XmlNodeType.EndElement : if(_metafileSymbols[_reader.Name]==1) loop=false; break;
					}
				}
			}

			Spacings spacings=GetSpacings("Spacings", properties);
			if(spacings!=null)
				metafile.Spacings=spacings;
		}

		/// <summary>
		/// Works like LoadImage, with a Data child also accepted. The Data content is passed to the
		/// frame's Extension, which has to be non-null when a non-empty Data element is present.
		/// </summary>
		private void LoadFrame(IFrame frame)
		{
			frame.Id=GetAttribute("Id", (string)null);
			frame.Width=LoadWidth(frame.Width);
			frame.Height=LoadHeight(frame.Height);

			PropertyCollection properties=new PropertyCollection();
			LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
			LoadSpacings("Spacings", "Spacings", properties);

			if(!_reader.IsEmptyElement)
			{
				bool loop=true;

				while(loop && Next())
				{
					if(!_frameSymbols.ContainsKey(_reader.Name))
						continue;

					switch(_reader.NodeType)
					{
						case XmlNodeType.Element : switch(_frameSymbols[_reader.Name])
						{
							case 2 : LoadSpacings("Spacings", "", properties); break;
							case 3 : LoadExtensionData(frame.Extension); break;
						}
						break;

						case XmlNodeType.EndElement : if(_frameSymbols[_reader.Name]==1) loop=false; break;
					}
				}
			}

			Spacings spacings=GetSpacings("Spacings", properties);
			if(spacings!=null)
				frame.Spacings=spacings;
		}

		/// <summary>
		/// Decodes the base64 content of a Data element in chunks of up to 100000 bytes into a
		/// memory stream. It then inflates the stream with the reader's Engine and lets the
		/// extension load from the result. For example, 250000 decoded bytes could arrive as chunks
		/// of 100000, 100000 and 50000.
		/// </summary>
		private void LoadExtensionData(IExtension extension)
		{
			if(_reader.IsEmptyElement)
				return;

			byte[] buffer=new byte[100000];
			MemoryStream stream=new MemoryStream();

			// ReadBase64 decodes the element's text content. The loop repeats while the reader is
			// still on the Data element, and stops once the reader has moved on or the document
			// ends.
			while(!_reader.EOF && _reader.Name=="Data")
			{
				int count=_reader.ReadBase64(buffer, 0, buffer.Length);

				if(count>0)
					stream.Write(buffer, 0, count);
			}

			// Rewinds so that Inflate reads the compressed bytes from the start.
			stream.Position=0;

			stream=_compressor.Inflate(stream);
			// The inflated stream is rewound as well, so extension.Load sees it from its first
			// byte.
			stream.Position=0;

			extension.Load(stream);
		}
	}
}
