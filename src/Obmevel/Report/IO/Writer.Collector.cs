/*
 * A visitor collects the fonts, images, metafiles and styles that a report uses and gives each one
 * a string id. The Process overloads pass what they find to AddFont, AddImage, AddMetafile and
 * AddStyle. These ignore null and objects already in their dictionary, append a new object to its
 * list and name it by its position in that list. Registering a style also brings in its font and
 * both of its brushes, and a texture brush brings in its image. GetId reads the dictionaries
 * afterwards, so an object reaches GetId with an id only if a Process call has registered it
 * first.
 */
using System.Collections.Generic;

namespace Obmevel.Report.IO
{
	//============================================================================

	/// <summary>
	/// Запись документа
	/// </summary>
	internal partial class Writer : Visitor
	{
		//----------------------------------------------------------------------------

		/// <summary>
		/// Сборщик ресурсов документа
		/// </summary>
		private partial class Collector : Visitor
		{
			#region Constructors

			public Collector()
			{
				// The capacity of 25 is only a starting size, and the dictionaries grow past it.
				// Keys compare by the Equals and GetHashCode of Font, Image, Metafile and Style.
				_fontIds = new Dictionary<Graphics.Font, string>(25);
				_imageIds = new Dictionary<Graphics.Image, string>(25);
				_metafileIds = new Dictionary<Graphics.Metafile, string>(25);
				_styleIds = new Dictionary<Text.Style, string>(25);
				_fonts = new List<Graphics.Font>();
				_images = new List<Graphics.Image>();
				_metafiles = new List<Graphics.Metafile>();
				_styles = new List<Text.Style>();
			}
			#endregion Constructors
			

			#region Properties

			public List<Graphics.Font> Fonts
			{
				get { return _fonts; }
			}

			public List<Graphics.Image> Images
			{
				get { return _images; }
			}

			public List<Graphics.Metafile> Metafiles
			{
				get { return _metafiles; }
			}

			public List<Text.Style> Styles
			{
				get { return _styles; }
			}
			#endregion Properties
			
			
			#region Methods on Visitor

			/// <summary>
			/// Within this call, report-level fonts are registered first, then images, then the
			/// images of texture brushes.
			/// </summary>
			public override void Process(Report report)
			{
				foreach (Graphics.Font font in report.Fonts)
					AddFont(font);
				foreach (Graphics.Image image in report.Images)
					AddImage(image);
				foreach (Graphics.Brush brush in report.Brushes)
					ProcessBrush(brush);
			}

			/// <summary>
			/// The text's own style is registered first. After that a unit's style is passed on
			/// only when it differs, by !=, from the one just before it. Example: text style A with
			/// unit styles A, A, B, A calls AddStyle for A, then B, then A again, and the last call
			/// is ignored as a duplicate.
			/// </summary>
			public override void Process(Text.Text text)
			{
				Text.Style style = text.Style;
				AddStyle(style);
				foreach (Text.Unit unit in text.Units)
				{
					if (style != unit.Style)
					{
						style = unit.Style;
						AddStyle(style);
					}
				}
			}

			public override void Process(Image image)
			{
				AddImage(image.Value);
			}

			public override void Process(Metafile metafile)
			{
				AddMetafile(metafile.Value);
			}
			
			public override void Process(Group group)
			{
				ProcessBrush(group.Background.Brush);
			}

			public override void Process(Grid.Grid grid)
			{
				ProcessBrush(grid.Background.Brush);
			}

			public override void Process(Grid.Cell cell)
			{
				ProcessBrush(cell.Background.Brush);
			}

			public override void Process(List.List list)
			{
				AddStyle(list.Bullets.Style);
			}

			public override void Process(Flow.Column column)
			{
				ProcessBrush(column.Background.Brush);
			}
			
			public override void Process(Site site)
			{
				ProcessBrush(site.Background.Brush);
			}
			
			public override void Process(PageNumber pageNumber)
			{
				AddStyle(pageNumber.Style);
			}
			
			public override void Process(PageReference pageReference)
			{
				AddStyle(pageReference.Style);
			}

			public override void Process(Shapes.Label label)
			{
				AddFont(label.Font);
				ProcessBrush(label.Brush);
			}

			public override void Process(Shapes.Polygon polygon)
			{
				ProcessBrush(polygon.Brush);
			}

			public override void Process(Shapes.Rectangle rectangle)
			{
				ProcessBrush(rectangle.Brush);
			}

			public override void Process(Shapes.Ellipse ellipse)
			{
				ProcessBrush(ellipse.Brush);
			}

			public override void Process(Shapes.Pie pie)
			{
				ProcessBrush(pie.Brush);
			}

			public override void Process(Shapes.Path path)
			{
				ProcessBrush(path.Brush);
			}
			#endregion Methods on Visitor
			
			
			#region Methods
			
			/// <summary>
			/// Only Texture and TextureDirect brushes carry an image. Every other brush type, and a
			/// null brush, adds nothing.
			/// </summary>
			private void ProcessBrush(Graphics.Brush brush)
			{
				if (brush == null) return;
				switch (brush.Type)
				{
				case Graphics.BrushType.Texture:
				{
					Graphics.TextureBrush texture = (Graphics.TextureBrush)brush;
					AddImage(texture.Image);
					break;
				}
				case Graphics.BrushType.TextureDirect:
				{
					Graphics.TextureDirectBrush texture = (Graphics.TextureDirectBrush)brush;
					AddImage(texture.Image);
					break;
				}
				default:
					break;
				}
				
			}

			private void AddFont(Graphics.Font font)
			{
				if (font == null) return;
				// A font that implements IResource takes its ResourceName as its id and stays out
				// of _fonts, so numbering counts only the other fonts. Example: a resource font
				// followed by a plain font gives the plain font "Font1". Resource fonts of the
				// same class but different sizes share one id.
				if (!_fontIds.ContainsKey(font))
				{
					if (font is Graphics.Fonts.IResource)
						_fontIds.Add(font, ((Graphics.Fonts.IResource)font).ResourceName);
					else
					{
						_fonts.Add(font);
						_fontIds.Add(font, "Font" + _fonts.Count);
					}
				}
			}

			private void AddImage(Graphics.Image image)
			{
				if (image == null) return;
				if (!_imageIds.ContainsKey(image))
				{
					_images.Add(image);
					// The count is read after the Add, so numbering starts at 1: the first image
					// is "Image1", the second "Image2".
					_imageIds.Add(image, "Image" + _images.Count);
				}
			}

			private void AddMetafile(Graphics.Metafile metafile)
			{
				if (metafile == null) return;
				if (!_metafileIds.ContainsKey(metafile))
				{
					_metafiles.Add(metafile);
					// The first metafile gets "Metafile1", and every new one after it gets the
					// next number.
					_metafileIds.Add(metafile, "Metafile" + _metafiles.Count);
				}
			}

			private void AddStyle(Text.Style style)
			{
				if (style == null) return;
				if (!_styleIds.ContainsKey(style))
				{
					_styles.Add(style);
					_styleIds.Add(style, "Style" + _styles.Count);
					// A style's font and its brush and highlight are registered only the first
					// time the style is seen.
					AddFont(style.Font);
					ProcessBrush(style.Brush);
					ProcessBrush(style.Highlight);
				}
			}
			
			public string GetId(Graphics.Font font)
			{
				// Returns null for a null font or for one that has not been registered; the other
				// GetId overloads follow the same rule.
				if (font == null) return null;
				if (_fontIds.ContainsKey(font))
					return _fontIds[font];
				return null;
			}
			
			public string GetId(Graphics.Image image)
			{
				if (image == null) return null;
				if (_imageIds.ContainsKey(image)) 
					return _imageIds[image];
				return null;
			}

			public string GetId(Graphics.Metafile metafile)
			{
				if (metafile == null) return null;
				if (_metafileIds.ContainsKey(metafile)) 
					return _metafileIds[metafile];
				return null;
			}

			public string GetId(Text.Style style)
			{
				if (style == null) return null;
				if (_styleIds.ContainsKey(style))
					return _styleIds[style];
				return null;
			}
			#endregion Methods
		}
	}

	//============================================================================
}
