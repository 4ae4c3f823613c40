/*
 * Turns drawing calls into the markup of one XPS FixedPage, written through _writer to the page
 * stream. SaveState and SaveClip open a Canvas and push a RealState holding font, brush, pen,
 * matrix, spacing and fill mode. Transforms and clips that cannot go on a just-opened Canvas open
 * their own Canvas and push a DummyState, and RestoreState closes Canvases down to the next
 * RealState. DrawString gathers text in _textState and FlushText writes it as one Glyphs element,
 * so state changes flush first. Shapes paint at once, or add to the shared _path between
 * StartShape and EndShape, and Flush closes the page.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Obmevel.Utils;
using Obmevel.Graphics;

namespace Obmevel.XPS
{
	/*----------------------------------------------------------------------------*/

	internal partial class Graphics : IGraphics
	{
		/// <summary>
		/// Supplies fonts, images, hyperlink targets and the output stream; its size sets the
		/// FixedPage Width and Height.
		/// </summary>
		Page			_page;

		/// <summary>
		/// Elements are written in call order; _freshState marks when attributes can still be added
		/// to the innermost open Canvas.
		/// </summary>
		Writer			_writer;

		/// <summary>
		/// The accumulated user transform, used by Transformation, saved states and hyperlink
		/// rectangles; it leaves out the 1.333 page scale because the constructor resets it right
		/// after applying that scale.
		/// </summary>
		Matrix			_matrix;

		/// <summary>
		/// True only after PushState opens a Canvas and before anything is written into or onto it;
		/// while true, Transform and ClipPath put their attribute on that Canvas instead of opening
		/// another.
		/// </summary>
		bool			_freshState;

		#region Resources

		Obmevel.Graphics.Font	_font;
		Brush			_brush;
		/// <summary>
		/// Holds the same object as _brush when that brush is an IndirectBrush and null otherwise;
		/// such a brush is bound to the bounds of each fill before it is written.
		/// </summary>
		IndirectBrush	_indirectBrush;				
		Pen				_pen;
		/// <summary>
		/// Non-null while a shape is being built; draw methods then append to it instead of
		/// painting, and EndShape paints it.
		/// </summary>
		Path			_path;
		/// <summary>
		/// Mode used when _path is painted, taken from whichever call created _path.
		/// </summary>
		PaintMode		_paintMode;

		#region XPS Resources

		/// <summary>
		/// Page font resource for the current font; null when no font is set, which makes CharWidth
		/// return 0 and DrawString draw nothing.
		/// </summary>
		XPS.Font		_xpsFont;
		XPS.Action		_xpsAction;
		/// <summary>
		/// The ascent, descent and height below are the XPS font's values multiplied by this size,
		/// all set together in the Font setter.
		/// </summary>
		float			_fontSize;
		float			_fontAscent;
		float			_fontDescent;
		float			_fontHeight;
		/// <summary>
		/// Set by either StartHyperlink and cleared by EndHyperlink; while set, FlushText records a
		/// link area for each text run.
		/// </summary>
		bool			_hyperlinkStarted;

		#endregion

		#endregion

		/// <summary>
		/// Position just after the text of the last DrawString call, in the same units as its x and
		/// y.
		/// </summary>
		float			_posX;
		float			_posY;
		/// <summary>
		/// Added to every character's width by CharWidth; a nonzero value makes FlushText write
		/// explicit advances.
		/// </summary>
		float			_charSpacing;
		/// <summary>
		/// True selects the Alternate fill rule for every painted or clipped path, false selects
		/// Winding.
		/// </summary>
		bool			_alternateFill;
	
		#region Construction

		/// <summary>
		/// Opens FixedPage; the Transform call below runs while _freshState is still false, so it
		/// opens a Canvas scaled by 1.333 and pushes a DummyState, and that scale wraps everything
		/// drawn later.
		/// </summary>
		public Graphics(Page page)
		{
			_page = page;

			_textState = new TextState();

			_writer = new Writer(_page.Stream);
			_writer.StartElement("FixedPage");
			_writer.SetAttribute("xmlns", "http://schemas.microsoft.com/xps/2005/06");
			// The page size is kept in points and converted for the FixedPage attributes.
			_writer.SetAttribute("Width", Converter.PointsToPixels(_page.Width));
			_writer.SetAttribute("Height", Converter.PointsToPixels(_page.Height));
			_writer.SetAttribute("xml:lang", "en-US");

			_matrix = new Matrix();

			_states = new Stack<State>();
			// The default fill rule is Alternate.
			_alternateFill = true;

			Transform(new Matrix(1.333f, 0, 0, 1.333f, 0, 0));
			// Resetting keeps the page scale out of the user transform that Transformation and
			// saved states report.
			_matrix.Reset();
		}

		#endregion

		#region Properties

		public Page Page
		{
			get { return _page; }
		}

		public Obmevel.Graphics.Font Font
		{
			get { return _font; }
			set
			{
				// Acts only on a change; flushing first writes pending text with the old font
				// before the metrics below are replaced.
				if (_font != value)
				{
					FlushText();

					_font = value;
					if (_font != null)
					{
						// Metrics are pre-scaled here, so size 12 and an XPS ascent of 0.8 give a
						// _fontAscent of 9.6.
						_xpsFont = _page.GetFont(_font);
						_fontSize = _font.Size;
						_fontAscent = _fontSize * _xpsFont.Ascent;
						_fontDescent = _fontSize * _xpsFont.Descent;
						_fontHeight = _fontSize * _xpsFont.Height;
						// The page's font object is told the current size; it keeps only the
						// latest value set.
						_xpsFont.Size = _fontSize;
					}
					else
						_xpsFont = null;
				}
			}
		}

		public Obmevel.Graphics.Brush Brush
		{
			get { return _brush; }
			set
			{
				if (_brush != value)
				{
					// Flushing first keeps pending text in the old brush; _indirectBrush is then
					// recomputed from the new value.
					FlushText();

					_indirectBrush = null;
					_brush = value;
					if (_brush != null && _brush is IndirectBrush)
						_indirectBrush = (IndirectBrush)_brush;
				}
			}
		}

		/// <summary>
		/// Returns null for a zero or negative width or height, and a null brush writes no fill at
		/// all; otherwise the indirect brush is bound to this rectangle.
		/// </summary>
		Brush BoundIndirectBrush(Rectangle rectangle)
		{
			if (rectangle.Width <= 0 || rectangle.Height <= 0)
				return null;
			return _indirectBrush.Bound(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
		}
			
		public Obmevel.Graphics.Pen Pen
		{
			get { return _pen; }
			set
			{
				if (_pen != value)
				{
					FlushText();

					_pen = value;
				}
			}
		}

		public FontMetrics FontMetrics
		{
			// Built fresh on each call from values already scaled by the font size.
			get { return new FontMetrics(_fontAscent, _fontDescent, _fontHeight); }
		}

		public Matrix Transformation
		{
			// A clone, so callers cannot change the matrix kept here.
			get { return _matrix.Clone(); }
		}

		public bool HyperlinkStarted
		{
			get { return _hyperlinkStarted; }
		}
	
		#endregion

		#region Graphics

		public float CharSpacing
		{
			get { return _charSpacing; }
			set
			{
				if (_charSpacing != value)
				{
					// Spacing is read when pending text is written, so the old run is flushed
					// before the value changes.
					FlushText();
					_charSpacing = value;
				}
			}
		}

		public bool AlternateFill
		{
			get { return _alternateFill; }
			// No flush is needed: the fill rule is read only when a path is painted.
			set { _alternateFill = value; }
		}
	
		#endregion

		#region State

		/// <summary>
		/// Opens a Canvas through PushState and sets its Clip while it is still fresh; clearing
		/// _freshState then makes a following transform or clip open a nested Canvas rather than
		/// add to this one.
		/// </summary>
		public void SaveClip(float x, float y, float width, float height)
		{
			FlushText();
			PushState();

			// Example: x 10, y 20, width 30 and height 40 give corners (10, 20) and (40, 60).
			float left1 = x;
			float top1 = y;
			float right1 = left1 + width;
			float bottom1 = top1 + height;

			Path path = new Path();
			path.MoveTo(left1, top1);
			path.LineTo(right1, top1);
			path.LineTo(right1, bottom1);
			path.LineTo(left1, bottom1);
			path.ClosePath();

			_writer.SetAttribute("Clip", path.ToString());
			_freshState = false;
		}

		public void RestoreClip()
		{
			// Does nothing when the stack is empty; otherwise it behaves like RestoreState.
			if (_states.Count > 0)
			{
				FlushText();
				PopState();
			}
		}

		public void SaveState()
		{
			FlushText();
			PushState();
		}

		public void RestoreState()
		{
			// PopState closes DummyState Canvases until one RealState is restored.
			if (_states.Count > 0)
			{
				FlushText();
				PopState();
			}
		}

		#endregion

		#region State Push/Pop

		/// <summary>
		/// The saved matrix is a clone because later transforms multiply _matrix in place.
		/// </summary>
		void PushState()
		{
			// The new Canvas has no attributes yet, so _freshState lets the next transform or clip
			// go onto it.
			_writer.StartElement("Canvas");
			_freshState = true;

			RealState realState = new RealState();
			realState.Font = _font;
			realState.Brush = _brush;
			realState.Pen = _pen;
			realState.Matrix = _matrix.Clone();
			realState.CharSpacing = _charSpacing;
			realState.AlternateFill = _alternateFill;

			_states.Push(realState);
		}

		void PopState()
		{
			// Example: SaveState, Translate, Rotate, ClipRectangle leaves RealState, DummyState,
			// DummyState, because Translate lands on the fresh Canvas; one PopState then ends
			// three Canvases and restores the RealState. With no RealState on the stack it empties
			// the stack.
			while (_states.Count > 0)
			{
				State state = _states.Pop();
				_writer.EndElement();
				_freshState = false;

				if (state.Type == StateType.Real)
				{
					RealState realState = (RealState)state;

					// Restored through the properties so _xpsFont, the font metrics and
					// _indirectBrush are rebuilt; matrix, spacing and fill rule are plain fields
					// with nothing derived from them.
					Font = realState.Font;
					Brush = realState.Brush;
					Pen = realState.Pen;
					// No RenderTransform is written here, since closing the Canvases already
					// removed their transforms from the output.
					_matrix = realState.Matrix;
					_charSpacing = realState.CharSpacing;
					_alternateFill = realState.AlternateFill;

					break;
				}
			}
		}

		#endregion

		#region XPS Support Routines

		void DrawPath(bool fill, bool stroke)
		{
			_writer.StartElement("Path");
			// This Path is a child of the open Canvas, so that Canvas can no longer take
			// attributes.
			_freshState = false;

			Obmevel.Graphics.Brush brush = _brush;
			bool straight = true;
			if (fill)
			{
				if (_indirectBrush != null)
					brush = BoundIndirectBrush(_path.GetBounds());
				// A solid brush becomes a Fill attribute; other brushes return false and are
				// written later as a Path.Fill child.
				straight = SaveBrush(brush);
			}

			if (stroke)
				SavePen(_pen);

			// Every attribute, Data included, is set before the Path.Fill child is started.
			_writer.SetAttribute("Data", _path.ToString());
			if (straight == false)
				SaveBrush("Path.Fill", brush);

			_writer.EndElement();
		}

		/// <summary>
		/// Returns true when nothing more is needed: a null brush writes nothing and a solid color
		/// writes the Fill attribute. Any other type returns false so the caller writes the brush
		/// as a child element.
		/// </summary>
		bool SaveBrush(Obmevel.Graphics.Brush brush)
		{
			if (brush == null)
				return true;

			if (brush.Type == BrushType.SolidColor)
			{
				_writer.SetAttribute("Fill", ((SolidColorBrush)brush).Color.ToHex());
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Writes tag as a property element holding the brush markup; a brush type not listed here
		/// leaves that element empty.
		/// </summary>
		void SaveBrush(string tag, Obmevel.Graphics.Brush brush)
		{
			if (brush == null)
				return;

			_writer.StartElement(tag);

			switch (brush.Type)
			{
				case BrushType.LinearGradientDirect:
				{
					LinearGradientDirectBrush linearDirectBrush = (LinearGradientDirectBrush)brush;

					_writer.StartElement("LinearGradientBrush");
					// Absolute mapping runs the gradient along the x axis from the rectangle's
					// left edge to its right edge; the brush Transform then places and turns it.
					_writer.SetAttribute("MappingMode", "Absolute");
					_writer.SetAttribute("StartPoint", Converter.ToString(linearDirectBrush.Rectangle.X, 3) + ", 0");
					_writer.SetAttribute("EndPoint", Converter.ToString(linearDirectBrush.Rectangle.X + linearDirectBrush.Rectangle.Width, 3) + ", 0");
					_writer.SetAttribute("Transform", linearDirectBrush.Transform.ToString());

					_writer.StartElement("LinearGradientBrush.GradientStops");

					ColorBlend blend = linearDirectBrush.Blend.Complete();
					foreach (ColorBlend.Entry entry in blend)
					{
						_writer.StartElement("GradientStop");
						_writer.SetAttribute("Color", entry.Color.ToHex());
						_writer.SetAttribute("Offset", entry.Offset);
						_writer.EndElement();
					}

					_writer.EndElement();
					_writer.EndElement();

					break;
				}
				case BrushType.RadialGradientDirect:
				{
					RadialGradientDirectBrush radialDirectBrush = (RadialGradientDirectBrush)brush;

					// The gradient is drawn as a circle of the larger radius and squeezed by the
					// transform: radii 50 and 25 give radius 50, scaleX 1 and scaleY 0.5.
					float radius = Math.Max(radialDirectBrush.Radius.X, radialDirectBrush.Radius.Y);
					float scaleX = radialDirectBrush.Radius.X / radius;
					float scaleY = radialDirectBrush.Radius.Y / radius;

					float focusX = radialDirectBrush.Focus.X;
					float focusY = radialDirectBrush.Focus.Y;
					// The focus offset is divided by the scale so the squeeze puts it back: with
					// scaleY 0.5, a focus 10 below the center is written 20 below, and scaling
					// brings it to 10.
					focusX = radialDirectBrush.Center.X + (focusX - radialDirectBrush.Center.X) / scaleX;
					focusY = radialDirectBrush.Center.Y + (focusY - radialDirectBrush.Center.Y) / scaleY;
					Point origin = new Point(focusX, focusY);

					Matrix transform = new Matrix();
					// Appended in order: move the center to the origin, scale, move back, then
					// apply the brush's own transform.
					transform.Multiply(new Matrix(1, 0, 0, 1, -radialDirectBrush.Center.X, -radialDirectBrush.Center.Y), MatrixOrder.Append);
					transform.Multiply(new Matrix(scaleX, 0, 0, scaleY, 0, 0), MatrixOrder.Append);
					transform.Multiply(new Matrix(1, 0, 0, 1, radialDirectBrush.Center.X, radialDirectBrush.Center.Y), MatrixOrder.Append);
					transform.Multiply(radialDirectBrush.Transform, MatrixOrder.Append);

					_writer.StartElement("RadialGradientBrush");
					_writer.SetAttribute("MappingMode", "Absolute");
					_writer.SetAttribute("Center", Converter.ToString(radialDirectBrush.Center.X, 3) + ", " + Converter.ToString(radialDirectBrush.Center.Y, 3));
					_writer.SetAttribute("GradientOrigin", Converter.ToString(origin.X, 3) + ", " + Converter.ToString(origin.Y, 3));
					_writer.SetAttribute("RadiusX", Converter.ToString(radius, 3));
					_writer.SetAttribute("RadiusY", Converter.ToString(radius, 3));
					_writer.SetAttribute("Transform", transform.ToString());

					_writer.StartElement("RadialGradientBrush.GradientStops");
					ColorBlend blend = radialDirectBrush.Blend.Complete();
					// Stops are written last to first with offset 1 - offset, so an entry at 0.25
					// becomes 0.75 and the offsets still rise; the blend's offset-0 color ends up
					// at the outer edge.
					for (int i = blend.Count; i-- > 0; )
					{
						ColorBlend.Entry entry = blend[i];
						_writer.StartElement("GradientStop");
						_writer.SetAttribute("Color", entry.Color.ToHex());
						_writer.SetAttribute("Offset", 1 - entry.Offset);
						_writer.EndElement();
					}
					_writer.EndElement();

					_writer.EndElement();

					break;
				}
				case BrushType.TextureDirect:
				{
					TextureDirectBrush textureBrush = (TextureDirectBrush)brush;

					XPS.Image xpsImage = _page.GetImage(textureBrush.Image);
					// Natural size in 1/96-inch units, truncated: 300 pixels at 150 dpi are 2
					// inches, so 192.
					float w = (int)((textureBrush.Image.Width / textureBrush.Image.HorizontalResolution) * 96);
					float h = (int)((textureBrush.Image.Height / textureBrush.Image.VerticalResolution) * 96);

					// Viewbox and Viewport match, so one tile shows the whole image at that size
					// and Tile repeats it; the Transform maps the tiles into place.
					StringBuilder viewbox = new StringBuilder();
					viewbox.Append("0, 0, ");
					viewbox.Append(Converter.ToString(w, 3));
					viewbox.Append(", ");
					viewbox.Append(Converter.ToString(h, 3));

					StringBuilder viewport = new StringBuilder();
					viewport.Append("0, 0, ");
					viewport.Append(Converter.ToString(w, 3));
					viewport.Append(", ");
					viewport.Append(Converter.ToString(h, 3));

					_writer.StartElement("ImageBrush");
					_writer.SetAttribute("ImageSource", xpsImage.ResourceName(true));
					_writer.SetAttribute("TileMode", "Tile");
					_writer.SetAttribute("Viewbox", viewbox.ToString());
					_writer.SetAttribute("ViewboxUnits", "Absolute");
					_writer.SetAttribute("Viewport", viewport.ToString());
					_writer.SetAttribute("ViewportUnits", "Absolute");
					_writer.SetAttribute("Transform", textureBrush.Transform.ToString());
					_writer.EndElement();

					break;
				}
			}

			_writer.EndElement();
		}

		void SavePen(Obmevel.Graphics.Pen pen)
		{
			// Only values that differ from the defaults (width 1, solid, flat caps, miter join,
			// miter limit 10) are written; the values are read from _pen.
			if (pen == null)
				return;

			_writer.SetAttribute("Stroke", _pen.Color.ToHex());
			
			if (_pen.Width != 1)
				_writer.SetAttribute("StrokeThickness", _pen.Width);

			if (_pen.Style != DashStyle.Solid)
			{
				// Pattern numbers are joined by single spaces, so {3, 1} becomes "3 1".
				float[] pattern = DashStylePattern.GetPattern(_pen);
				CharBuffer buffer = new CharBuffer();
				for (int i = pattern.Length, j = 0; j < i; j++)
				{
					buffer.Add(Converter.ToString(pattern[j], 3));
					if (j < i - 1)
						buffer.Add(" ");
				}
				
				_writer.SetAttribute("StrokeDashArray", buffer.ToString());
			}

			if (_pen.Cap != LineCap.Flat)
			{
				// The enum name is written as it stands, for both line ends; dashes get the same
				// cap only when the pen is dashed.
				string cap = _pen.Cap.ToString();
				
				_writer.SetAttribute("StrokeStartLineCap", cap);
				_writer.SetAttribute("StrokeEndLineCap", cap);
				if (_pen.Style != DashStyle.Solid)
					_writer.SetAttribute("StrokeDashCap", cap);
			}

			if (_pen.Join != LineJoin.Miter)
				_writer.SetAttribute("StrokeLineJoin", _pen.Join.ToString());

			if (_pen.MiterLimit != 10)
				_writer.SetAttribute("StrokeMiterLimit", _pen.MiterLimit);
		}

		void ClipPath()
		{
			// Same choice as Transform: put the Clip on a fresh Canvas, or open a new Canvas and
			// push a DummyState so RestoreState later closes it.
			if (_freshState)
			{
				_writer.SetAttribute("Clip", _path.ToString());
				_freshState = false;
			}
			else
			{
				_writer.StartElement("Canvas");
				_writer.SetAttribute("Clip", _path.ToString());
				_states.Push(new DummyState());
			}
		}

		#endregion

		#region Transform

		public void Transform(Matrix matrix)
		{
			// The pending run belongs to the old transform, so it is written before the change.
			FlushText();

			// Prepend makes the new matrix act in the current local space, before the transforms
			// already applied.
			_matrix.Multiply(matrix, MatrixOrder.Prepend);

			// A fresh Canvas takes the attribute directly; otherwise a nested Canvas holds it, so
			// two transforms after one SaveState give one attribute and one extra Canvas.
			if (_freshState)
			{
				_writer.SetAttribute("RenderTransform", matrix);
				_freshState = false;
			}
			else
			{
				_writer.StartElement("Canvas");
				_writer.SetAttribute("RenderTransform", matrix);
				_states.Push(new DummyState());
			}
		}

		public void Translate(float offsetX, float offsetY)
		{
			// Each helper builds its matrix from identity and hands it to Transform, so all share
			// its flushing and Canvas handling.
			Matrix matrix = new Matrix();
			matrix.Translate(offsetX, offsetY, MatrixOrder.Prepend);
			Transform(matrix);
		}

		public void Rotate(float centerX, float centerY, float angle)
		{
			Matrix matrix = new Matrix();
			matrix.RotateAt(angle, new Point(centerX, centerY), MatrixOrder.Prepend);
			Transform(matrix);
		}

		public void Scale(float scaleX, float scaleY)
		{
			Matrix matrix = new Matrix();
			matrix.Scale(scaleX, scaleY, MatrixOrder.Prepend);
			Transform(matrix);
		}

		public void Shear(float shearX, float shearY)
		{
			Matrix matrix = new Matrix();
			matrix.Shear(shearX, shearY, MatrixOrder.Prepend);
			Transform(matrix);
		}

		public void Skew(float skewX, float skewY)
		{
			Matrix matrix = new Matrix();
			matrix.Skew(skewX, skewY, MatrixOrder.Prepend);
			Transform(matrix);
		}

		#endregion
	
		#region Links

		public void StartHyperlink(string reference)
		{
			FlushText();

			_hyperlinkStarted = true;
			// A null reference still starts the link but leaves _xpsAction as it is.
			if (reference != null)
				_xpsAction = new URIAction(reference);
		}

		public void StartHyperlink(int pageIndex, float x, float y)
		{
			FlushText();

			_hyperlinkStarted = true;
			// No action is made for a partial document or an index past the last page, so
			// HyperlinkArea then records nothing.
			if (!_page.Document.Partial && pageIndex < _page.Document.Pages.Count)
			{
				XPS.Page xpsPage = _page.Document.Pages[pageIndex];
				_xpsAction = new GotoAction(xpsPage.GetTarget(x, y));
			}
		}

		public void EndHyperlink()
		{
			FlushText();

			_hyperlinkStarted = false;
			_xpsAction = null;
		}

		public void HyperlinkArea(float x, float y, float width, float height)
		{
			FlushText();

			// If we have no action, don't define a link area
			if (_xpsAction != null)
			{
				// Only the scale entries and offsets of _matrix are used: with M11 2 and OffsetX
				// 10, x 5 becomes 20 and width 30 becomes 60.
				float left = x * _matrix.M11 + _matrix.OffsetX;
				float top = y * _matrix.M22 + _matrix.OffsetY;
				float w = width * _matrix.M11;
				float h = height * _matrix.M22;

				_page.AddHyperlink(new Rectangle(left, top, w, h), _xpsAction);
			}
		}

		#endregion

		#region Text

		#region Measurement

		public float CharWidth(char ch)
		{
			if (_xpsFont == null)
				return 0;
			// Glyph widths are in thousandths of the font size: size 12, width 500 and spacing 0
			// give 6. GlyphWidth also records the glyph in the font's ActiveGlyphs, so each
			// measured character is registered with the font.
			return _fontSize * _xpsFont.GlyphWidth(ch) / 1000.0f + _charSpacing;
		}

		public float StringWidth(String text)
		{
			float width = 0;
			int stop = text.Length;
			for (int i = 0; i < stop; i++)
			{
				char ch = text[i];
				// Control characters are measured as spaces, matching FlushText, which writes them
				// as spaces.
				if (ch < 32)
					ch = (char)32;

				width += CharWidth(ch);
			}

			return width;
		}

		#endregion

		public void DrawString(float x, float y, String text)
		{
			if (_xpsFont == null)
				return;

			// A run continues when the new text starts one space width after the run's end on the
			// same line, compared in hundredths with one unit of slack; the gap becomes a real
			// space in the buffer.
			if (_textState.Buffer.Count > 0)
			{
				float space = CharWidth(' ');
				// Example: a run at x 10 with width 30 and space 3 gives x2 4300; a call at x
				// 43.005 gives x1 4300 and joins, while one at 44 gives 4400 and flushes.
				int x1 = (int)(x * 100);
				int x2 = (int)((_textState.X + _textState.Width + space) * 100);
				int y1 = (int)(y * 100);
				int y2 = (int)(_textState.Y * 100);

				if (Math.Abs(x1 - x2) <= 1 && Math.Abs(y1 - y2) <= 1)
				{
					_textState.Buffer.Add(' ');
					_posX += space;
				}
				else
				{
					FlushText();

					_textState.X = x;
					_textState.Y = y;
				}
			}
			else
			{
				_textState.X = x;
				_textState.Y = y;
			}

			// Width is measured from the run's start, so it spans all joined pieces and the spaces
			// between them.
			_posX = x + StringWidth(text);
			_posY = y;

			_textState.Buffer.Add(text);
			_textState.Width = _posX - _textState.X;
		}
		
		/// <summary>
		/// Writes the gathered run as one Glyphs element and resets the text state; an empty buffer
		/// writes nothing.
		/// </summary>
		void FlushText()
		{
			// HyperlinkArea calls FlushText again; this flag keeps that inner call from writing
			// the same run a second time.
			if (_textState.Flushing)
				return;

			if (_textState.Buffer.Count > 0)
			{
				_textState.Flushing = true;
				float x = _textState.X;
				float y = _textState.Y;
				float w = _textState.Width;

				if (_hyperlinkStarted)
				{
					// Negative spacing widens the link area by its size: spacing -0.5 adds 0.5.
					if (_charSpacing < 0)
						w -= _charSpacing;
					HyperlinkArea(x, y, w, _fontHeight);
				}

				// With no brush the run is dropped after its link area is recorded.
				if (_brush == null)
				{
					_textState.Reset();
					return;
				}
				Obmevel.Graphics.Brush brush = _brush;
				if (_indirectBrush != null)
					brush = BoundIndirectBrush(new Rectangle(x, y, w, _fontHeight));

				CharBuffer buffer1 = new CharBuffer();
				CharBuffer buffer2 = new CharBuffer();
				
				// A UnicodeString beginning with { would be read as markup; the leading {} escapes
				// it.
				if (_textState.Buffer[0] == '{')
				{
					buffer1.Add("{}");
				}
				
				// Without spacing, glyph advances come from the font, so no Indices are written.
				if (_charSpacing == 0)
				{
					foreach (char ch in _textState.Buffer)
					{
						if (ch < 32)
							buffer1.Add(' ');
						else
							buffer1.Add(ch);
					}
				}
				else
				{
					int left = _textState.Buffer.Count;
					foreach (char ch in _textState.Buffer)
					{
						if (ch < 32)
							buffer1.Add(' ');
						else
							buffer1.Add(ch);

						buffer2.Add(',');
						// Each entry is ",advance" with no glyph index, the advance in hundredths
						// of the em size: size 10, glyph width 500 and spacing 1 give CharWidth 6
						// and advance 60. Entries are separated by ';' with none after the last.
						buffer2.Add(Converter.ToString(CharWidth(ch < 32 ? ' ' : ch) * 100 / _fontSize, 3));

						left--;
						if (left > 0)
							buffer2.Add(';');
					}
				}

				_writer.StartElement("Glyphs");
				_freshState = false;

				// DrawString's y is the top of the text, while the Glyphs origin is the baseline,
				// one ascent lower.
				y += _fontAscent;

				_writer.SetAttribute("OriginX", x);
				_writer.SetAttribute("OriginY", y);
				_writer.SetAttribute("FontRenderingEmSize", _fontSize);
				_writer.SetAttribute("FontUri", _xpsFont.ResourceName(true));
				_writer.SetAttribute("UnicodeString", buffer1.ToString());
				if (buffer2.Count > 0)
					_writer.SetAttribute("Indices", buffer2.ToString());

				// Same attribute-then-child order as DrawPath: the Glyphs.Fill child comes after
				// every attribute.
				bool straight = SaveBrush(brush);
				if (straight == false)
					SaveBrush("Glyphs.Fill", brush);

				_writer.EndElement();

				_textState.Reset();
			}
		}

		#endregion

		#region Path

		#region Rectangle Drawing

		public void DrawRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Stroke);
		}

		public void FillRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Fill);
		}

		public void ClipRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Clip);
		}

		/// <summary>
		/// Shared pattern of the drawing methods: with no open shape the method creates _path,
		/// takes this mode, paints at once and clears it; when StartShape opened _path the geometry
		/// is only appended, this mode is not used, and EndShape paints. Zero or negative sizes
		/// return before anything is flushed.
		/// </summary>
		public void DrawRectangle(float x, float y, float width, float height, PaintMode mode)
		{
			if (width <= 0 || height <= 0)
				return;
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			float l = x;
			float t = y;
			float r = l + width;
			float b = t + height;

			_path.MoveTo(l, t);
			_path.LineTo(r, t);
			_path.LineTo(r, b);
			_path.LineTo(l, b);
			_path.ClosePath();
			if (doPath)
			{
				// The fill rule is chosen at paint time from the current AlternateFill.
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Round Rect

		public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Stroke);
		}

		public void FillRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Fill);
		}

		public void ClipRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Clip);
		}

		public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode)
		{
			// ew and eh are the full width and height of the corner ellipse; negative values draw
			// nothing.
			if (width <= 0 || height <= 0 || ew < 0 || eh < 0)
				return;
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			// Corner radii; p0 to p7 are the ends of the straight edges, clockwise on the page
			// from the left end of the top edge.
			float halfWid = ew / 2;
			float halfHei = eh / 2;

			float p0x = x + halfWid;
			float p0y = y;
			float p1x = x + width - halfWid;
			float p1y = y;
			float p2x = x + width;
			float p2y = y + halfHei;
			float p3x = x + width;
			float p3y = y + height - halfHei;
			float p4x = x + width - halfWid;
			float p4y = y + height;
			float p5x = x + halfWid;
			float p5y = y + height;
			float p6x = x;
			float p6y = y + height - halfHei;
			float p7x = x;
			float p7y = y + halfHei;

			float angleRad = 0;
			float endAngleRad = (float)(Math.PI / 2);

			float sinEStart = (float)Math.Sin(angleRad);
			float cosEStart = (float)Math.Cos(angleRad);
			float sinEFin = (float)Math.Sin(endAngleRad);
			float cosEFin = (float)Math.Cos(endAngleRad);

			// For a 90-degree arc this factor is about 0.5523: 4 * (1 - cos 45°) / sin 45° / 3.
			float ag = 4 * (float)(1 - Math.Cos((endAngleRad - angleRad) / 2)) / (float)Math.Sin((endAngleRad - angleRad) / 2) / 3;
			// Each corner runs from its arc's end angle back to its start, so the first control
			// uses the end angle; y is negated because page y grows downward. The top-right corner
			// gets (p1x + 0.5523 * halfWid, y) and (x + width, p2y - 0.5523 * halfHei).
			float control1X = halfWid * (cosEFin + ag * sinEFin);
			float control1Y = -(halfHei) * (sinEFin - ag * cosEFin);
			float control2X = halfWid * (cosEStart - ag * sinEStart);
			float control2Y = -(halfHei) * (sinEStart + ag * cosEStart);
			// The unit-ellipse offsets are moved to the corner's center, here (p1x, p2y).
			control1X += p1x;
			control1Y += p2y;
			control2X += p1x;
			control2Y += p2y;

			angleRad = (float)(Math.PI * 3 / 2);
			endAngleRad = (float)(Math.PI * 2);
			sinEStart = (float)Math.Sin(angleRad);
			cosEStart = (float)Math.Cos(angleRad);
			sinEFin = (float)Math.Sin(endAngleRad);
			cosEFin = (float)Math.Cos(endAngleRad);
			ag = 4 * (float)(1 - Math.Cos((endAngleRad - angleRad) / 2)) / (float)Math.Sin((endAngleRad - angleRad) / 2) / 3;
			float control3X = halfWid * (cosEFin + ag * sinEFin);
			float control3Y = -halfHei * (sinEFin - ag * cosEFin);
			float control4X = halfWid * (cosEStart - ag * sinEStart);
			float control4Y = -halfHei * (sinEStart + ag * cosEStart);
			control3X += p4x;
			control3Y += p3y;
			control4X += p4x;
			control4Y += p3y;

			angleRad = (float)(Math.PI);
			endAngleRad = (float)(Math.PI * 3 / 2);
			sinEStart = (float)Math.Sin(angleRad);
			cosEStart = (float)Math.Cos(angleRad);
			sinEFin = (float)Math.Sin(endAngleRad);
			cosEFin = (float)Math.Cos(endAngleRad);
			ag = 4 * (float)(1 - Math.Cos((endAngleRad - angleRad) / 2)) / (float)Math.Sin((endAngleRad - angleRad) / 2) / 3;
			float control5X = halfWid * (cosEFin + ag * sinEFin);
			float control5Y = -halfHei * (sinEFin - ag * cosEFin);
			float control6X = halfWid * (cosEStart - ag * sinEStart);
			float control6Y = -halfHei * (sinEStart + ag * cosEStart);
			control5X += p5x;
			control5Y += p6y;
			control6X += p5x;
			control6Y += p6y;

			angleRad = (float)(Math.PI / 2);
			endAngleRad = (float)(Math.PI);
			sinEStart = (float)Math.Sin(angleRad);
			cosEStart = (float)Math.Cos(angleRad);
			sinEFin = (float)Math.Sin(endAngleRad);
			cosEFin = (float)Math.Cos(endAngleRad);
			ag = 4 * (float)(1 - Math.Cos((endAngleRad - angleRad) / 2)) / (float)Math.Sin((endAngleRad - angleRad) / 2) / 3;
			float control7X = halfWid * (cosEFin + ag * sinEFin);
			float control7Y = -halfHei * (sinEFin - ag * cosEFin);
			float control8X = halfWid * (cosEStart - ag * sinEStart);
			float control8Y = -halfHei * (sinEStart + ag * cosEStart);
			control7X += p0x;
			control7Y += p7y;
			control8X += p0x;
			control8Y += p7y;

			// Path creation
			_path.MoveTo(p0x, p0y);

			// Four edges, each followed by its corner curve, ending back at p0.
			_path.LineTo(p1x, p1y);
			_path.CurveTo(control1X, control1Y, control2X, control2Y, p2x, p2y);	

			_path.LineTo(p3x, p3y);
			_path.CurveTo(control3X, control3Y, control4X, control4Y, p4x, p4y);

			_path.LineTo(p5x, p5y);
			_path.CurveTo(control5X, control5Y, control6X, control6Y, p6x, p6y);

			_path.LineTo(p7x, p7y);
			_path.CurveTo(control7X, control7Y, control8X, control8Y, p0x, p0y);
			_path.ClosePath();
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Line Drawing

		public void DrawLine(float x1, float y1, float x2, float y2)
		{
			// Alone it strokes one line; inside a shape its MoveTo starts a separate subpath.
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = PaintMode.Stroke;
				doPath = true;
			}

			_path.MoveTo(x1, y1);
			_path.LineTo(x2, y2);
			if (doPath)
			{
				DrawPath(false, true);
				_path = null;
			}
		}

		public void DrawLines(PointCollection points)
		{
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = PaintMode.Stroke;
				doPath = true;
			}

			// At least one point is needed; each further point adds a line segment.
			_path.MoveTo(points[0].X, points[0].Y);
			for (int i = points.Count, j = 1; j < i; j++)
				_path.LineTo(points[j].X, points[j].Y);
			if (doPath)
			{
				DrawPath(false, true);
				_path = null;
			}
		}

		#endregion

		#region Polygon Drawing
		
		public void DrawPolygon(PointCollection points)
		{
			DrawPolygon(points, PaintMode.Stroke);
		}

		public void FillPolygon(PointCollection points)
		{
			DrawPolygon(points, PaintMode.Fill);
		}

		public void ClipPolygon(PointCollection points)
		{
			DrawPolygon(points, PaintMode.Clip);
		}

		public void DrawPolygon(PointCollection points, PaintMode mode)
		{
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			_path.MoveTo(points[0].X, points[0].Y);

			for (int i = points.Count, j = 1; j < i; j++)
				_path.LineTo(points[j].X, points[j].Y);
			// The polygon is closed back to its first point.
			_path.ClosePath();
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Ellipse
		
		public void DrawEllipse(float x, float y, float width, float height)
		{
			DrawEllipse(x, y, width, height, PaintMode.Stroke);
		}

		public void FillEllipse(float x, float y, float width, float height)
		{
			DrawEllipse(x, y, width, height, PaintMode.Fill);
		}

		public void ClipEllipse(float x, float y, float width, float height)
		{
			DrawEllipse(x, y, width, height, PaintMode.Clip);
		}

		public void DrawEllipse(float x, float y, float width, float height, PaintMode mode)
		{
			if (width <= 0 || height <= 0)
				return;
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			// Center and radii of the ellipse inscribed in the rectangle.
			float halfWid = width / 2;
			float halfHei = height / 2;

			float cpX = x + halfWid;
			float cpY = y + halfHei;

			float angleStart = 0;
			float angleEnd = 360;

			bool bFirst = true;

			// Four 90-degree Bezier segments starting at angle 0, the rightmost point; with y
			// growing downward each step turns clockwise on the page.
			while (angleStart < angleEnd)
			{
				float angle;
				float angleFin;

				if (angleEnd - angleStart < 90)
				{
					angle = angleStart;
					angleFin = angleEnd;
				}
				else
				{
					angle = angleStart;
					angleFin = angle + 90;
				}

				angle = (float)(angle * Math.PI / 180);
				angleFin = (float)(angleFin * Math.PI / 180);

				float sinEStart = (float)Math.Sin(angle);
				float cosEStart = (float)Math.Cos(angle);
				float sinEFin = (float)Math.Sin(angleFin);
				float cosEFin = (float)Math.Cos(angleFin);

				// The same factor as in DrawRoundRect, 0.5523 for a full quarter.
				float ag = 4 * (float)(1 - Math.Cos((angleFin - angle) / 2)) / (float)Math.Sin((angleFin - angle) / 2) / 3;

				float startX = (halfWid) * cosEStart + cpX;
				float startY = (halfHei) * sinEStart + cpY;

				// Control points lie along the tangents at the segment's start and end, ag radii
				// away from those points.
				float control1X = (halfWid) * (cosEStart - ag * sinEStart) + cpX;
				float control1Y = (halfHei) * (sinEStart + ag * cosEStart) + cpY;

				float control2X = (halfWid) * (cosEFin + ag * sinEFin) + cpX;
				float control2Y = (halfHei) * (sinEFin - ag * cosEFin) + cpY;

				float endX = (halfWid) * cosEFin + cpX;
				float endY = (halfHei) * sinEFin + cpY;

				if (bFirst == true)
				{
					bFirst = false;
					_path.MoveTo(startX, startY);
				}

				_path.CurveTo(control1X, control1Y, control2X, control2Y, endX, endY);

				angleStart += 90;
			}

			_path.ClosePath();
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}
		
		#endregion

		#region Arc

		public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
		}

		public void FillArc(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
		}

		public void ClipArc(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
		}

		public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
		{
			if (width <= 0 || height <= 0)
				return;
			FlushText();

			// Example: start 300 and end 30 become 300 and 390, a 90-degree arc; equal angles draw
			// nothing.
			while (endAngle < startAngle)
				endAngle += 360;
			if (startAngle == endAngle)
				return;

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			float halfWid = width / 2;
			float halfHei = height / 2;

			float cpX = x + halfWid;
			float cpY = y + halfHei;

			// Outside Stroke mode the path starts at the center, so the first arc point is reached
			// by a line and the figure is a wedge.
			if (mode != PaintMode.Stroke)
				_path.MoveTo(cpX, cpY);

			bool bFirst = true;

			while (startAngle < endAngle)
			{
				float angle;
				float angleFin;

				// The span is cut into 90-degree pieces with a shorter last one: 135 degrees give
				// 90 and 45, and the 45-degree piece uses ag of about 0.2652.
				if (endAngle - startAngle < 90)
				{
					angle = startAngle;
					angleFin = endAngle;
				}
				else
				{
					angle = startAngle;
					angleFin = angle + 90;
				}

				angle = (float)(angle * Math.PI / 180);
				angleFin = (float)(angleFin * Math.PI / 180);

				float sinEStart = (float)Math.Sin(angle);
				float cosEStart = (float)Math.Cos(angle);
				float sinEFin = (float)Math.Sin(angleFin);
				float cosEFin = (float)Math.Cos(angleFin);

				float ag = 4 * (float)(1 - Math.Cos((angleFin - angle) / 2)) / (float)Math.Sin((angleFin - angle) / 2) / 3;

				float startX = (halfWid) * cosEStart + cpX;
				float startY = (halfHei) * sinEStart + cpY;

				float control1X = (halfWid) * (cosEStart - ag * sinEStart) + cpX;
				float control1Y = (halfHei) * (sinEStart + ag * cosEStart) + cpY;

				float control2X = (halfWid) * (cosEFin + ag * sinEFin) + cpX;
				float control2Y = (halfHei) * (sinEFin - ag * cosEFin) + cpY;

				float endX = (halfWid) * cosEFin + cpX;
				float endY = (halfHei) * sinEFin + cpY;

				if (bFirst == true)
				{
					bFirst = false;
					if (mode == PaintMode.Stroke)
						_path.MoveTo(startX, startY);
					else
						_path.LineTo(startX, startY);
				}

				_path.CurveTo(control1X, control1Y, control2X, control2Y, endX, endY);

				startAngle += 90;
			}

			if (doPath)
			{
				// Only a filled or clipped arc is closed; a stroked arc stays open.
				if (_paintMode != PaintMode.Stroke)
					_path.ClosePath();
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}
		
		#endregion

		#region Pie

		public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
		}

		public void FillPie(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
		}

		public void ClipPie(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
		}

		public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
		{
			if (width <= 0 || height <= 0)
				return;
			FlushText();

			while (endAngle < startAngle)
				endAngle += 360;
			if (startAngle == endAngle)
				return;

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			float halfWid = width / 2;
			float halfHei = height / 2;

			float cpX = x + halfWid;
			float cpY = y + halfHei;

			// A pie always starts at the center, lines to the arc start and closes back to the
			// center, whatever the mode.
			_path.MoveTo(cpX, cpY);

			bool bFirst = true;

			while (startAngle < endAngle)
			{
				float angle;
				float angleFin;

				if (endAngle - startAngle < 90)
				{
					angle = startAngle;
					angleFin = endAngle;
				}
				else
				{
					angle = startAngle;
					angleFin = angle + 90;
				}

				angle = (float)(angle * Math.PI / 180);
				angleFin = (float)(angleFin * Math.PI / 180);

				float sinEStart = (float)Math.Sin(angle);
				float cosEStart = (float)Math.Cos(angle);
				float sinEFin = (float)Math.Sin(angleFin);
				float cosEFin = (float)Math.Cos(angleFin);

				float ag = 4 * (float)(1 - Math.Cos((angleFin - angle) / 2)) / (float)Math.Sin((angleFin - angle) / 2) / 3;

				float startX = (halfWid) * cosEStart + cpX;
				float startY = (halfHei) * sinEStart + cpY;

				float control1X = (halfWid) * (cosEStart - ag * sinEStart) + cpX;
				float control1Y = (halfHei) * (sinEStart + ag * cosEStart) + cpY;

				float control2X = (halfWid) * (cosEFin + ag * sinEFin) + cpX;
				float control2Y = (halfHei) * (sinEFin - ag * cosEFin) + cpY;

				float endX = (halfWid) * cosEFin + cpX;
				float endY = (halfHei) * sinEFin + cpY;

				if (bFirst == true)
				{
					bFirst = false;
					_path.LineTo(startX, startY);
				}

				_path.CurveTo(control1X, control1Y, control2X, control2Y, endX, endY);

				startAngle += 90;
			}

			_path.ClosePath();
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Chord

		public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
		}

		public void FillChord(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
		}

		public void ClipChord(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
		}

		public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
		{
			if (width <= 0 || height <= 0)
				return;
			FlushText();

			while (endAngle < startAngle)
				endAngle += 360;
			if (startAngle == endAngle)
				return;

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			float halfWid = width / 2;
			float halfHei = height / 2;

			float cpX = x + halfWid;
			float cpY = y + halfHei;

			// A chord starts on the arc itself; ClosePath then draws the straight chord back to
			// that start.
			bool bFirst = true;

			while (startAngle < endAngle)
			{
				float angle;
				float angleFin;

				if (endAngle - startAngle < 90)
				{
					angle = startAngle;
					angleFin = endAngle;
				}
				else
				{
					angle = startAngle;
					angleFin = angle + 90;
				}

				angle = (float)(angle * Math.PI / 180);
				angleFin = (float)(angleFin * Math.PI / 180);

				float sinEStart = (float)Math.Sin(angle);
				float cosEStart = (float)Math.Cos(angle);
				float sinEFin = (float)Math.Sin(angleFin);
				float cosEFin = (float)Math.Cos(angleFin);

				float ag = 4 * (float)(1 - Math.Cos((angleFin - angle) / 2)) / (float)Math.Sin((angleFin - angle) / 2) / 3;

				float startX = (halfWid) * cosEStart + cpX;
				float startY = (halfHei) * sinEStart + cpY;

				float control1X = (halfWid) * (cosEStart - ag * sinEStart) + cpX;
				float control1Y = (halfHei) * (sinEStart + ag * cosEStart) + cpY;

				float control2X = (halfWid) * (cosEFin + ag * sinEFin) + cpX;
				float control2Y = (halfHei) * (sinEFin - ag * cosEFin) + cpY;

				float endX = (halfWid) * cosEFin + cpX;
				float endY = (halfHei) * sinEFin + cpY;

				if (bFirst == true)
				{
					bFirst = false;
					_path.MoveTo(startX, startY);
				}

				_path.CurveTo(control1X, control1Y, control2X, control2Y, endX, endY);

				startAngle += 90;
			}

			_path.ClosePath();
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Curve

		/// <summary>
		/// Cardinal spline through the points, needing at least three: each segment's control
		/// points follow tangents of tension times half the gap between neighbouring points.
		/// </summary>
		public void DrawCurve(PointCollection points, float tension)
		{
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = PaintMode.Stroke;
				doPath = true;
			}

			float x0 = points[0].X;
			float y0 = points[0].Y;
			float x1 = points[1].X;
			float y1 = points[1].Y;
			float x2 = points[2].X;
			float y2 = points[2].Y;

			// The first segment takes its start tangent from points 0 and 1 only. With (0,0),
			// (10,0), (20,10) and tension 0.5 the controls are (2.5, 0) and (5, -2.5), ending at
			// (10, 0).
			float p0X = x0 + tension * ((x1 - x0) / 2.0f);
			float p0Y = y0 + tension * ((y1 - y0) / 2.0f);

			float p1X = x1 - tension * ((x2 - x0) / 2.0f);
			float p1Y = y1 - tension * ((y2 - y0) / 2.0f);

			_path.MoveTo(x0, y0);
			_path.CurveTo(p0X, p0Y, p1X, p1Y, x1, y1);

			// Middle segments join point i to i + 1; with three points this loop does not run.
			int count = points.Count - 2;
			for (int i = 1; i < count; i++)
			{
				x0 = points[i - 1].X;
				y0 = points[i - 1].Y;
				x1 = points[i].X;
				y1 = points[i].Y;
				x2 = points[i + 1].X;
				y2 = points[i + 1].Y;
				float x3 = points[i + 2].X;
				float y3 = points[i + 2].Y;

				p0X = x1 + tension * ((x2 - x0) / 2.0f);
				p0Y = y1 + tension * ((y2 - y0) / 2.0f);

				p1X = x2 - tension * ((x3 - x1) / 2.0f);
				p1Y = y2 - tension * ((y3 - y1) / 2.0f);

				_path.CurveTo(p0X, p0Y, p1X, p1Y, x2, y2);
			}

			// count is back to points.Count, so the last segment joins the last two points; in the
			// example its controls are (15, 2.5) and (17.5, 7.5), ending at (20, 10).
			count += 2;

			x0 = points[count - 3].X;
			y0 = points[count - 3].Y;
			x1 = points[count - 2].X;
			y1 = points[count - 2].Y;
			x2 = points[count - 1].X;
			y2 = points[count - 1].Y;

			p0X = x1 + tension * ((x2 - x0) / 2.0f);
			p0Y = y1 + tension * ((y2 - y0) / 2.0f);

			p1X = x2 - tension * ((x2 - x1) / 2.0f);
			p1Y = y2 - tension * ((y2 - y1) / 2.0f);

			_path.CurveTo(p0X, p0Y, p1X, p1Y, x2, y2);

			if (doPath)
			{
				DrawPath(false, true);
				_path = null;
			}
		}
		
		public void DrawClosedCurve(PointCollection points, float tension)
		{
			DrawClosedCurve(points, tension, PaintMode.Stroke);
		}

		public void FillClosedCurve(PointCollection points, float tension)
		{
			DrawClosedCurve(points, tension, PaintMode.Fill);
		}

		public void ClipClosedCurve(PointCollection points, float tension)
		{
			DrawClosedCurve(points, tension, PaintMode.Clip);
		}

		/// <summary>
		/// Closed spline: indices wrap, so every point gets a segment to its successor and the last
		/// segment ends on the first point; no ClosePath is added.
		/// </summary>
		public void DrawClosedCurve(PointCollection points, float tension, PaintMode mode)
		{
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			int count = points.Count;

			for (int i = 0; i < count; i++)
			{
				float x0;
				float y0;
				if (i == 0)
				{
					x0 = points[count - 1].X;
					y0 = points[count - 1].Y;
				}
				else
				{
					x0 = points[i - 1].X;
					y0 = points[i - 1].Y;
				}

				float x1 = points[i].X;
				float y1 = points[i].Y;

				int id1 = i + 1;
				int id2 = i + 2;
				// With four points, i = 2 uses points 3 and 0 as the next ones, and i = 3 uses 0
				// and 1.
				if (id2 >= count)
				{
					id2 = 0;
				}
				if (id1 >= count)
				{
					id1 = 0;
					id2 = 1;
				}

				float x2 = points[id1].X;
				float y2 = points[id1].Y;
				float x3 = points[id2].X;
				float y3 = points[id2].Y;

				float p0X = x1 + tension * ((x2 - x0) / 2.0f);
				float p0Y = y1 + tension * ((y2 - y0) / 2.0f);

				float p1X = x2 - tension * ((x3 - x1) / 2.0f);
				float p1Y = y2 - tension * ((y3 - y1) / 2.0f);

				if (i == 0)
					_path.MoveTo(x1, y1);
				_path.CurveTo(p0X, p0Y, p1X, p1Y, x2, y2);
			}
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Bezier

		public void DrawBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			// Alone it strokes one cubic segment; inside a shape it adds a subpath.
			FlushText();

			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = PaintMode.Stroke;
				doPath = true;
			}

			_path.MoveTo(x1, y1);
			_path.CurveTo(x2, y2, x3, y3, x4, y4);
			if (doPath)
			{
				DrawPath(false, true);
				_path = null;
			}
		}

		public void DrawBeziers(PointCollection points)
		{
			DrawBeziers(points, PaintMode.Stroke);
		}

		public void FillBeziers(PointCollection points)
		{
			DrawBeziers(points, PaintMode.Fill);
		}

		public void ClipBeziers(PointCollection points)
		{
			DrawBeziers(points, PaintMode.Clip);
		}

		public void DrawBeziers(PointCollection points, PaintMode mode)
		{
			FlushText();

			int count = points.Count;
			bool doPath = false;
			if (_path == null)
			{
				_path = new Path();
				_paintMode = mode;
				doPath = true;
			}

			float x0 = points[0].X;
			float y0 = points[0].Y;
			_path.MoveTo(x0, y0);

			// Point 0 starts the path and each later group of three points makes one curve, with
			// leftovers ignored: seven points give curves over points 1 to 3 and 4 to 6, six
			// points give only the first.
			count -= 2;
			for (int i = 1; i < count; i += 3)
			{
				float x1 = points[i].X;
				float y1 = points[i].Y;

				float x2 = points[i + 1].X;
				float y2 = points[i + 1].Y;

				float x3 = points[i + 2].X;
				float y3 = points[i + 2].Y;

				_path.CurveTo(x1, y1, x2, y2, x3, y3);
			}
			if (doPath)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region Shape

		public void StartShape(PaintMode mode)
		{
			// A second StartShape while a shape is open keeps the first shape and its mode.
			if (_path == null)
			{
				FlushText();

				_path = new Path();
				_paintMode = mode;
			}
		}

		public void MoveTo(float x, float y)
		{
			// Path-building calls do nothing unless StartShape opened a path.
			if (_path != null)
				_path.MoveTo(x, y);
		}

		public void LineTo(float x, float y)
		{
			if (_path != null)
				_path.LineTo(x, y);
		}

		public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
		{
			if (_path != null)
				_path.CurveTo(x1, y1, x2, y2, x3, y3);
		}

		public void ClosePath()
		{
			if (_path != null)
				_path.ClosePath();
		}

		/// <summary>
		/// Paints the gathered path with the mode chosen in StartShape and ends the shape; with no
		/// open shape it does nothing.
		/// </summary>
		public void EndShape()
		{
			if (_path != null)
			{
				if (_alternateFill)
					_path.Mode = Path.FillMode.Alternate;
				else
					_path.Mode = Path.FillMode.Winding;
				switch (_paintMode)
				{
					case PaintMode.Fill:
						DrawPath(true, false);
						break;
					case PaintMode.Stroke:
						DrawPath(false, true);
						break;
					case PaintMode.FillStroke:
						DrawPath(true, true);
						break;
					case PaintMode.Clip:
						ClipPath();
						break;
				}
				_path = null;
			}
		}

		#endregion

		#region CSharp Draw Image

		/// <summary>
		/// The image is drawn as a rectangle Path filled by a non-tiling ImageBrush.
		/// </summary>
		public void DrawImage(Obmevel.Graphics.Image image, float x, float y, float width, float height)
		{
			FlushText();

			XPS.Image xpsImage = _page.GetImage(image);

			_writer.StartElement("Path");
			_freshState = false;

			Path path = new Path();
			// Sizes below 0.5 are raised to 0.5 so the rectangle never collapses.
			if (width < 0.5f)
				width = 0.5f;

			if (height < 0.5f)
				height = 0.5f;

			path.MoveTo(x, y);
			path.LineTo(x + width, y);
			path.LineTo(x + width, y + height);
			path.LineTo(x, y + height);
			path.ClosePath();

			// Natural size in 1/96 inch, truncated, as for texture brushes.
			float w = (int)((image.Width / image.HorizontalResolution) * 96);
			float h = (int)((image.Height / image.VerticalResolution) * 96);

			_writer.SetAttribute("Data", path.ToString());
			_writer.StartElement("Path.Fill");

			_writer.StartElement("ImageBrush");
			_writer.SetAttribute("ImageSource", xpsImage.ResourceName(true));
			_writer.SetAttribute("TileMode", "None");
			_writer.SetAttribute("Viewbox", "0, 0, " + Converter.ToString(w, 3) + ", " + Converter.ToString(h, 3));
			_writer.SetAttribute("ViewboxUnits", "Absolute");
			_writer.SetAttribute("Viewport", "0, 0, " + Converter.ToString(w, 3) + ", " + Converter.ToString(h, 3));
			_writer.SetAttribute("ViewportUnits", "Absolute");
			// The Transform maps the w by h viewport onto the target: a 200-pixel-wide image at 96
			// dpi drawn 100 wide gets scale 0.5 and is moved to (x, y).
			_writer.SetAttribute("Transform", new Matrix(width / w, 0, 0, height / h, x, y).ToString());

			_writer.EndElement();
			_writer.EndElement();
			_writer.EndElement();
		}
		#endregion


		#endregion

		#region Page

		/// <summary>
		/// Ends the page: writes pending text, drops the current resources, closes Canvases down to
		/// the nearest RealState, or all of them including the page-scale Canvas when there is
		/// none, then closes FixedPage and flushes the writer.
		/// </summary>
		public void Flush()
		{
			FlushText();

			// Set through the properties, so _xpsFont and _indirectBrush are cleared too.
			Font = null;
			Brush = null;
			Pen = null;
			
			PopState();

			_writer.EndElement();
			_writer.Flush();
		}

		#endregion
	}

	/*----------------------------------------------------------------------------*/
}
