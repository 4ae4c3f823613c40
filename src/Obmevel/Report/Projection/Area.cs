/*
 * Models a rectangular region of the laid-out page tree and knows how to paint its frame. Each
 * area is placed by Left and Top relative to its parent Composition, and LeftOffset and TopOffset
 * walk the parent chain so that ClientToView and ViewToClient can map between the area's own
 * coordinates and view coordinates. ResetScene derives the inner Scene rectangle from the outer
 * size minus half border widths and paddings, and ResidualHeight reports how much of that scene
 * ActiveHeight has not yet used. Draw maps the origin to view space, then clips, fills and strokes
 * through the static helpers inside one saved graphics state.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection
{
	#region class Area

	internal class Area
	{
		#region Constants

		public const int MaxWidth = 65535;
		public const int MaxHeight = 65535;

		#endregion

		#region Protected Fields

		// Area's page (only for standalone area - NOT REGISTERED and NOT COMPOSITION)
		protected Page _page;

		// Parent Composition (NOT USED by standalone area)
		protected Composition _parent;

		// Scene
		protected Scene _scene;

		// Left
		protected float _left;

		// Top
		protected float _top;

		// Width
		protected float _width;

		// Height
		protected float _height;

		// Active height
		protected float _activeHeight;

		// Rotation angle
		protected float _angle;

		// Borders
		protected Borders _borders;
		/// <summary>
		/// The four default style objects are created once and shared: every Area built by the
		/// constructor refers to these same instances until a setter replaces them.
		/// </summary>
		protected static Borders _defaultBorders = new Borders();

		// Spacings (LESS THAN ZERO IS INVALID)
		protected Spacings _spacings;
		protected static Spacings _defaultSpacings = new Spacings();

		// Paddings (LESS THAN ZERO IS INVALID)
		protected Paddings _paddings;
		protected static Paddings _defaultPaddings = new Paddings();
		
		// Background
		protected Background _background;
		protected static Background _defaultBackground = new Background();
		
		#endregion

		#region Initialization / Finalization

		/// <summary>
		/// Starts with its own Scene but with the shared default styles, zero position, size and
		/// angle, and no parent or page, so offsets are zero and Page is null until assigned.
		/// </summary>
		public Area()
		{
			// Create the scene
			_scene = new Scene();

			// Set default styles
			_borders = _defaultBorders;
			_spacings = _defaultSpacings;
			_paddings = _defaultPaddings;
			_background = _defaultBackground;
		}
		
		#endregion

		#region Access Attributes

		public Page Page
		{
			get 
			{
				// Page is inherited up the parent chain: any area with a parent reports its
				// composition's page, and only a root area returns its own _page, so setting Page
				// on a child has no visible effect while Parent is set.
				if (_parent != null) return _parent.Page;

				return _page; 
			}
			set { _page = value; }
		}

		public Composition Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		public Scene Scene
		{
			get { return _scene; }
		}

		public float Left
		{
			get { return _left; }
			set { _left = value; }
		}

		public float Top
		{
			get { return _top; }
			set { _top = value; }
		}

		public float Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public float Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public float ActiveHeight
		{
			get { return _activeHeight; }
			set { _activeHeight = value; }
		}

		public float ResidualHeight
		{
			// Space still free inside the scene after the content placed so far; a scene height of
			// 500 with ActiveHeight 320 leaves 180. Nothing clamps it, so it goes negative once
			// ActiveHeight passes the scene height. Row.Measure sizes each row composition from
			// this value minus the row's vertical spacings and refuses a row whose required height
			// exceeds it.
			get { return _scene.Height - _activeHeight; }
		}

		public float Angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		public Borders Borders
		{
			get { return _borders; }
			set { _borders = value; }
		}

		public Spacings Spacings
		{
			get { return _spacings; }
			set { _spacings = value; }
		}

		public Paddings Paddings
		{
			get { return _paddings; }
			set { _paddings = value; }
		}

		public Background Background
		{
			get { return _background; }
			set { _background = value; }
		}

		#endregion

		#region Misc

		/// <summary>
		/// Sum of Left over every ancestor, excluding this area's own Left. An area whose parent
		/// has Left 10, and whose grandparent is a root with Left 30, gets 10 + 30 + 0 = 40.
		/// Children in this document get Left values taken from the parent's Scene, so scene insets
		/// enter the chain through Left itself.
		/// </summary>
		public float LeftOffset
		{
			get
			{
				if (_parent != null) return _parent.Left + _parent.LeftOffset;
				return 0;
			}
		}

		public float TopOffset
		{
			get
			{
				// Same recursion as LeftOffset on the vertical axis; Row.Measure adds it to Top to
				// get a row's or cell's absolute top when comparing cell heights.
				if (_parent != null) return _parent.Top + _parent.TopOffset;
				return 0;
			}
		}

		public Point ClientToView(float x, float y)
		{
			// Client point (0,0) is this area's top-left corner. With LeftOffset 40 and Left 5, a
			// client x of 2 maps to view x 47. Angle is not applied here.
			return new Point(x + LeftOffset + _left, y + TopOffset + _top);
		}

		public Point ClientToView(Point position)
		{
			return new Point(position.X + LeftOffset + _left, position.Y + TopOffset + _top);
		}

		public Point ViewToClient(float x, float y)
		{
			// Exact inverse of ClientToView, subtracting the same offsets; view x 47 maps back to
			// client x 2 in that example.
			return new Point(x - LeftOffset - _left, y - TopOffset - _top);
		}

		public Point ViewToClient(Point position)
		{
			return new Point(position.X - LeftOffset - _left, position.Y - TopOffset - _top);
		}

		/// <summary>
		/// Recomputes the inner content rectangle in client space from the current Width, Height,
		/// Borders and Paddings, so it must be called again after any of them changes; Row.Measure
		/// does so after fixing a row's height. Each present border takes only half its pen width,
		/// the part of the stroke inside the outline. Example: width 100, left and right pens of
		/// width 2, left and right paddings of 5 give scene Left 1 + 5 = 6 and scene Width 100 - 1
		/// - 1 - 5 - 5 = 88. Results are not clamped and can go negative.
		/// </summary>
		public virtual void ResetScene()
		{
			// Reset the area scene
			_scene.Left = 0;
			_scene.Top = 0;
			_scene.Width = _width;
			_scene.Height = _height;

			// Process borders
			// NOTE: Only width is considered. Outline width does not take into account.
			if (_borders.Left.Pen != null)
			{
				_scene.Left = _scene.Left + _borders.Left.Pen.Width / 2;
				_scene.Width = _scene.Width - _borders.Left.Pen.Width / 2;
			}
			if (_borders.Top.Pen != null)
			{
				_scene.Top = _scene.Top + _borders.Top.Pen.Width / 2;
				_scene.Height = _scene.Height - _borders.Top.Pen.Width / 2;
			}
			if (_borders.Right.Pen != null)
			{
				_scene.Width = _scene.Width - _borders.Right.Pen.Width / 2;
			}
			if (_borders.Bottom.Pen != null)
			{
				_scene.Height = _scene.Height - _borders.Bottom.Pen.Width / 2;
			}

			// Process paddings
			_scene.Left = _scene.Left + _paddings.Left;
			_scene.Top = _scene.Top + _paddings.Top;
			_scene.Width = _scene.Width - _paddings.Left - _paddings.Right;
			_scene.Height = _scene.Height - _paddings.Top - _paddings.Bottom;
		}

		/// <summary>
		/// Returns the axis-aligned box around the area, grown by its Spacings on every side and
		/// rotated by Angle. Each of the four corners is transformed and unioned into a rectangle
		/// seeded with the first. At angle 0 with Left 10, Top 20, Width 50, Height 30 and all
		/// spacings 2, the box runs from (8, 18) to (62, 52).
		/// </summary>
		public virtual Rectangle GetBounds(Graphics.IGraphics graphics)
		{
			// Create transformation matrix
			Obmevel.Graphics.Matrix matrix = new Obmevel.Graphics.Matrix();
			// Rotation pivots on the area's own top-left corner (Left, Top), given in parent
			// client coordinates.
			matrix.RotateAt(_angle, new Obmevel.Graphics.Point(_left, _top));

			// Apply transformation to the bounds
			Point pt = matrix.TransformPoint(_left - _spacings.Left, _top - _spacings.Top);
			Rectangle rect = new Rectangle(pt.X, pt.Y, 0, 0);

			pt = matrix.TransformPoint(_left + _width + _spacings.Right, _top - _spacings.Top);
			rect = rect.Union(pt.X, pt.Y);

			pt = matrix.TransformPoint(_left + _width + _spacings.Right, _top + _height + _spacings.Bottom);
			rect = rect.Union(pt.X, pt.Y);

			pt = matrix.TransformPoint(_left - _spacings.Left, _top + _height + _spacings.Bottom);
			rect = rect.Union(pt.X, pt.Y);	

			return rect;
		}

		#endregion

		#region Standard Scenarios

		/// <summary>
		/// Nothing is painted when either dimension is zero or negative. The clip is installed
		/// first so that the background and border strokes stay inside the possibly rounded
		/// outline. SaveState and RestoreState bracket everything so the clip does not remain for
		/// later drawing. All three helpers receive view coordinates of the full outer rectangle,
		/// not of the Scene.
		/// </summary>
		public virtual void Draw(Graphics.IGraphics graphics)
		{
			// Bounds should not be the null
			if (_width <= 0 || _height <= 0) return;

			// Save the graphics state since margins are not standardized
			graphics.SaveState();

			// Convert client-based coordinates to view-based coordinates
			Point pointFrom = ClientToView(0, 0);
			float left = pointFrom.X;
			float top = pointFrom.Y;

			// Clip the bounds
			ClipBounds(graphics, left, top, _width, _height, _borders);

			// Draw background
			DrawBackground(graphics, left, top, _width, _height, _background);

			// Draw borders
			DrawBorders(graphics, left, top, _width, _height, _borders);

			// Restore the graphics state after drawing is finished
			graphics.RestoreState();
		}

		#endregion

		#region Boundaries functions

		/// <summary>
		/// Builds a clip shape equal to the area outline. With all four radii zero it is the plain
		/// rectangle. Otherwise each edge is shortened by its corner radii, and the corners are
		/// joined by cubic Bezier quarter arcs with the same geometry DrawBorders strokes. Border
		/// strokes are therefore cut back to the part inside the outline.
		/// </summary>
		public static void ClipBounds(IGraphics graphics, 
			float left, float top, float width, float height, Borders borders)
		{
			// Process corner size

			Corners tmpCorners = borders.Corners;

			float tlRadius = 0;
			float trRadius = 0;
			float brRadius = 0;
			float blRadius = 0;

			tlRadius = tmpCorners.TopLeft.Radius;
			trRadius = tmpCorners.TopRight.Radius;
			brRadius = tmpCorners.BottomRight.Radius;
			blRadius = tmpCorners.BottomLeft.Radius;
			
			// Create the clipping shape
			graphics.StartShape(PaintMode.Clip);

			// Optimize drawing process when borders has no rounded corners
			if (tlRadius == 0 && trRadius == 0 && brRadius == 0 && blRadius == 0)
			{
				// Optimize drawing process when borders has no rounded corners

				float l = left;
				float t = top; 
				float r = l + width; 
				float b = t + height;

				graphics.MoveTo(l, t); 
				graphics.LineTo(r, t); 
				graphics.LineTo(r, b);
				graphics.LineTo(l, b);
				graphics.ClosePath();
			}
			else
			{
				// Determine trace boundaries to optimize drawing process

				float l0 = left; 
				float t0 = top;

				// Path points run clockwise, each edge trimmed by its corner radii: l1..l2 is the
				// top edge, l3..l4 the right, l5..l6 the bottom and l7..l8 the left. With left 0,
				// top 0, width 100, top-left radius 10 and top-right radius 20, the top edge runs
				// from x 10 to x 80 and the right edge starts at y 20.
				float l1 = l0 + tlRadius; 
				float t1 = t0; 

				float l2 = l0 + width - trRadius; 
				float t2 = t0;

				float l3 = l0 + width; 
				float t3 = t0 + trRadius;

				float l4 = l0 + width; 
				float t4 = t0 + height - brRadius;

				float l5 = l0 + width - brRadius; 
				float t5 = t0 + height; 

				float l6 = l0 + blRadius; 
				float t6 = t0 + height;

				float l7 = l0; 
				float t7 = t0 + height - blRadius;

				float l8 = l0; 
				float t8 = t0 + tlRadius;
	
				// Control points of the corner arcs
				// (0 - top right, 1 - bottom right, 2 - bottom left, 3 - top left)

				float c0x0 = 0; 
				float c0y0 = 0;
				float c1x0 = 0; 
				float c1y0 = 0;
	
				float c0x1 = 0; 
				float c0y1 = 0;
				float c1x1 = 0; 
				float c1y1 = 0;
	
				float c0x2 = 0; 
				float c0y2 = 0;
				float c1x2 = 0; 
				float c1y2 = 0;

				float c0x3 = 0; 
				float c0y3 = 0;
				float c1x3 = 0; 
				float c1y3 = 0;

				// Control points are computed only for a positive radius. For radius zero they
				// stay 0 and are never read, because the matching CurveTo is skipped too.
				if (trRadius > 0)
				{
					float elipticTargetAngle = (float)(System.Math.PI / 2.0d);
					float elipticStartAngle = 0.0f;

					float sa = (float)System.Math.Sin(elipticStartAngle);
					float ca = (float)System.Math.Cos(elipticStartAngle);
					float se = (float)System.Math.Sin(elipticTargetAngle);
					float ce = (float)System.Math.Cos(elipticTargetAngle);

					float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
					// Handle-length factor for the arc's sweep. Each corner sweeps π/2, so
					// halfSweep is π/4 and the factor is 4(1 − cos 45°) / sin 45° / 3 ≈ 0.5523,
					// the usual constant for approximating a quarter circle with one cubic curve.
					float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

					// The arc is centred at (l2, t3), and y is negated because view y grows
					// downward. With start 0 and target π/2, the first control point is (l2 + k·r,
					// t3 − r) on the top edge and the second is (l2 + r, t3 − k·r) on the right
					// edge. For r 20 the handles are about 11.05 long.
					c0x0 = trRadius * (ce + ellipticArcRatio * se) + l2; 
					c0y0 = -trRadius * (se - ellipticArcRatio * ce) + t3; 
					c1x0 = trRadius * (ca - ellipticArcRatio * sa) + l2; 
					c1y0 = -trRadius * (sa + ellipticArcRatio * ca) + t3; 
				}

				// Same construction centred at (l5, t4), sweeping 3π/2 to 2π. The curve leaves
				// (l4, t4) with a handle straight down and reaches (l5, t5) with a handle along
				// the bottom edge.
				if (brRadius > 0)
				{
					float elipticTargetAngle = (float)(System.Math.PI * 2.0d);
					float elipticStartAngle = (float)(System.Math.PI * 1.5d);

					float sa = (float)System.Math.Sin(elipticStartAngle);
					float ca = (float)System.Math.Cos(elipticStartAngle);
					float se = (float)System.Math.Sin(elipticTargetAngle);
					float ce = (float)System.Math.Cos(elipticTargetAngle);

					float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
					float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

					c0x1 = brRadius * (ce + ellipticArcRatio * se) + l5; 
					c0y1 = -brRadius * (se - ellipticArcRatio * ce) + t4; 
					c1x1 = brRadius * (ca - ellipticArcRatio * sa) + l5;
					c1y1 = -brRadius * (sa + ellipticArcRatio * ca) + t4;
				}

				// Centred at (l6, t7) and sweeping π to 3π/2, from (l6, t6) on the bottom edge to
				// (l7, t7) on the left edge; the top-left arc below is centred at (l1, t8) and
				// ends at (l1, t1).
				if (blRadius > 0)
				{
					float elipticTargetAngle = (float)(System.Math.PI * 1.5d);
					float elipticStartAngle = (float)(System.Math.PI * 1.0d);

					float sa = (float)System.Math.Sin(elipticStartAngle);
					float ca = (float)System.Math.Cos(elipticStartAngle);
					float se = (float)System.Math.Sin(elipticTargetAngle);
					float ce = (float)System.Math.Cos(elipticTargetAngle);

					float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
					float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

					c0x2 = blRadius * (ce + ellipticArcRatio * se) + l6; 
					c0y2 = -blRadius * (se - ellipticArcRatio * ce) + t7; 
					c1x2 = blRadius * (ca - ellipticArcRatio * sa) + l6;
					c1y2 = -blRadius * (sa + ellipticArcRatio * ca) + t7;
				}

				if (tlRadius > 0)
				{
					float elipticTargetAngle = (float)(System.Math.PI * 1.0d);
					float elipticStartAngle = (float)(System.Math.PI * 0.5d);

					float sa = (float)System.Math.Sin(elipticStartAngle);
					float ca = (float)System.Math.Cos(elipticStartAngle);
					float se = (float)System.Math.Sin(elipticTargetAngle);
					float ce = (float)System.Math.Cos(elipticTargetAngle);

					float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
					float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

					c0x3 = tlRadius * (ce + ellipticArcRatio * se) + l1; 
					c0y3 = -tlRadius * (se - ellipticArcRatio * ce) + t8; 
					c1x3 = tlRadius * (ca - ellipticArcRatio * sa) + l1; 
					c1y3 = -tlRadius * (sa + ellipticArcRatio * ca) + t8; 
				}

				// Draw the path

				graphics.MoveTo(l1, t1);
				// When a radius is zero its curve is skipped and the neighbouring points meet at
				// the corner, for example l2 = l3 and t3 = t2 for a square top-right corner, so
				// the straight edges form a sharp vertex.
				graphics.LineTo(l2, t2);
				if (trRadius > 0)
				{
					graphics.CurveTo(c0x0, c0y0, c1x0, c1y0, l3, t3);
				}
				graphics.LineTo(l4, t4);
				if (brRadius > 0)
				{
					graphics.CurveTo(c0x1, c0y1, c1x1, c1y1, l5, t5);
				}
				graphics.LineTo(l6, t6);
				if (blRadius > 0)
				{
					graphics.CurveTo(c0x2, c0y2, c1x2, c1y2, l7, t7);
				}
				graphics.LineTo(l8, t8);
				if (tlRadius > 0)
				{
					graphics.CurveTo(c0x3, c0y3, c1x3, c1y3, l1, t1);
				}
				graphics.ClosePath();
			}

			// End the clipping shape
			graphics.EndShape();
		}

		/// <summary>
		/// Paints two optional layers over the given view rectangle: a solid fill when a brush is
		/// set, then the custom drawing callback on top with the same bounds. Under Draw both
		/// layers are limited by the ClipBounds clip.
		/// </summary>
		public static void DrawBackground(Graphics.IGraphics graphics, 
			float left, float top, float width, float height, Background background)
		{
			// Draw background as the filled rectangle
			if (background.Brush != null)
			{
				graphics.Brush = background.Brush;
				graphics.FillRectangle(left, top, width, height);
			}

			// Invoke background canvas
			if (background.Drawing != null)
			{
				// Invoke 'OnDraw'
				background.Drawing.OnDraw(graphics, left, top, width, height);
			}
		}

		/// <summary>
		/// Strokes the outline clockwise, from the top edge through the top-right arc and onward to
		/// the top-left arc. It keeps extending one open shape while each next segment uses the
		/// same pen instance as the previous one. A missing side, a rounded corner without a pen,
		/// or a change of pen ends the shape, and the next drawn segment starts a new one. Pens are
		/// compared by reference, so separately created identical pens still split the outline.
		/// </summary>
		public static void DrawBorders(Graphics.IGraphics graphics, 
			float left, float top, float width, float height, Borders borders)
		{
			Corners tmpCorners = borders.Corners;
            
			float tlRadius = 0;
			float trRadius = 0;
			float brRadius = 0;
			float blRadius = 0;

			tlRadius = tmpCorners.TopLeft.Radius;
			trRadius = tmpCorners.TopRight.Radius;
			brRadius = tmpCorners.BottomRight.Radius;
			blRadius = tmpCorners.BottomLeft.Radius;
            
			// Optimize drawing process when borders has no rounded corners and
			// uses the same pen instance
			if (tlRadius == 0 && trRadius == 0 && brRadius == 0 && blRadius == 0 &&
				borders.Top.Pen != null && 
				ReferenceEquals(borders.Top.Pen, borders.Right.Pen) &&
				ReferenceEquals(borders.Top.Pen, borders.Bottom.Pen) &&
				ReferenceEquals(borders.Top.Pen, borders.Left.Pen))
			{
				// Fast path: no rounded corners and one pen instance on all four sides, so the
				// outline is a single closed rectangle with proper corner joins.
				float l = left;
				float t = top; 
				float r = l + width; 
				float b = t + height;

				// Draw border in single path
				graphics.Pen = borders.Top.Pen;
				graphics.StartShape(PaintMode.Stroke);
				graphics.MoveTo(l, t); 
				graphics.LineTo(r, t); 
				graphics.LineTo(r, b);
				graphics.LineTo(l, b);
				graphics.ClosePath();
				graphics.EndShape();

				// No more work needed
				return;
			}

			// Determine trace boundaries to optimize drawing process

			float l0 = left; 
			float t0 = top;

			float l1 = l0 + tlRadius; 
			float t1 = t0; 

			float l2 = l0 + width - trRadius; 
			float t2 = t0;

			float l3 = l0 + width; 
			float t3 = t0 + trRadius;

			float l4 = l0 + width; 
			float t4 = t0 + height - brRadius;

			float l5 = l0 + width - brRadius; 
			float t5 = t0 + height; 

			float l6 = l0 + blRadius; 
			float t6 = t0 + height;

			float l7 = l0; 
			float t7 = t0 + height - blRadius;

			float l8 = l0; 
			float t8 = t0 + tlRadius;
	
			// Control points of the corner arcs
			// (0 - top right, 1 - bottom right, 2 - bottom left, 3 - top left)

			float c0x0 = 0;
			float c0y0 = 0; 
			float c1x0 = 0;
			float c1y0 = 0;

			float c0x1 = 0;
			float c0y1 = 0; 
			float c1x1 = 0;
			float c1y1 = 0;

			float c0x2 = 0;
			float c0y2 = 0; 
			float c1x2 = 0;
			float c1y2 = 0;

			float c0x3 = 0;
			float c0y3 = 0; 
			float c1x3 = 0;
			float c1y3 = 0;

			// Arc *** top-left ***
			if (tlRadius > 0)
			{
				float elipticTargetAngle = (float)(System.Math.PI *1.0d);
				float elipticStartAngle = (float)(System.Math.PI /2.0d);

				float sa = (float)System.Math.Sin(elipticStartAngle);
				float ca = (float)System.Math.Cos(elipticStartAngle);
				float se = (float)System.Math.Sin(elipticTargetAngle);
				float ce = (float)System.Math.Cos(elipticTargetAngle);

				float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
				float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

				c0x3 = tlRadius * (ce + ellipticArcRatio * se) + l1; 
				c0y3 = -tlRadius * (se - ellipticArcRatio * ce) + t8; 
				c1x3 = tlRadius * (ca - ellipticArcRatio * sa) + l1; 
				c1y3 = -tlRadius * (sa + ellipticArcRatio * ca) + t8;
			}

			// Arc *** top-right ***
			if (trRadius > 0)
			{
				float elipticTargetAngle = (float)(System.Math.PI /2.0d);
				float elipticStartAngle = 0;

				float sa = (float)System.Math.Sin(elipticStartAngle);
				float ca = (float)System.Math.Cos(elipticStartAngle);
				float se = (float)System.Math.Sin(elipticTargetAngle);
				float ce = (float)System.Math.Cos(elipticTargetAngle);

				float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
				float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

				c0x0 = trRadius * (ce + ellipticArcRatio * se) + l2; 
				c0y0 = -trRadius * (se - ellipticArcRatio * ce) + t3; 
				c1x0 = trRadius * (ca - ellipticArcRatio * sa) + l2; 
				c1y0 = -trRadius * (sa + ellipticArcRatio * ca) + t3; 
			}

			// Arc *** bottom-right ***
			if (brRadius > 0)
			{
				float elipticTargetAngle = (float)(System.Math.PI *2.0d);
				float elipticStartAngle = (float)(System.Math.PI *1.5d);

				float sa = (float)System.Math.Sin(elipticStartAngle);
				float ca = (float)System.Math.Cos(elipticStartAngle);
				float se = (float)System.Math.Sin(elipticTargetAngle);
				float ce = (float)System.Math.Cos(elipticTargetAngle);

				float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
				float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

				c0x1 = brRadius * (ce + ellipticArcRatio * se) + l5;
				c0y1 = -brRadius * (se - ellipticArcRatio * ce) + t4; 
				c1x1 = brRadius * (ca - ellipticArcRatio * sa) + l5;
				c1y1 = -brRadius * (sa + ellipticArcRatio * ca) + t4; 
			}

			// Arc *** bottom-left ***
			if (blRadius > 0)
			{
				float elipticTargetAngle = (float)(System.Math.PI *1.5d);
				float elipticStartAngle = (float)(System.Math.PI *1.0d);

				float sa = (float)System.Math.Sin(elipticStartAngle);
				float ca = (float)System.Math.Cos(elipticStartAngle);
				float se = (float)System.Math.Sin(elipticTargetAngle);
				float ce = (float)System.Math.Cos(elipticTargetAngle);

				float halfSweep = (elipticTargetAngle - elipticStartAngle) / 2f;
				float ellipticArcRatio = 4f * (float)(1d - System.Math.Cos(halfSweep)) / (float)System.Math.Sin(halfSweep) / 3f;

				c0x2 = blRadius * (ce + ellipticArcRatio * se) + l6;
				c0y2 = -blRadius * (se - ellipticArcRatio * ce) + t7;
				c1x2 = blRadius * (ca - ellipticArcRatio * sa) + l6; 
				c1y2 = -blRadius * (sa + ellipticArcRatio * ca) + t7; 
			}

			// State of the graphics pipe
			bool drawingBegun = false;

			// True if the border path has been interrupted and can not be closed
			bool pathInterrupted = false;

			// *** TOP ***
			if (borders.Top.Pen != null)
			{
				// The outline always starts at the top edge. A missing top pen marks the path
				// interrupted at once, so the outline is never closed without a top.
				graphics.Pen = borders.Top.Pen;
				graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
				drawingBegun = true;

				graphics.MoveTo(l1, t1); 
				graphics.LineTo(l2, t2);
			}
			else
			{
				pathInterrupted = true;
			}

			// *** TOP RIGHT ***
			if (trRadius > 0 && tmpCorners.TopRight.Pen != null)
			{
				// There is a previous horizontal
				if (drawingBegun && ReferenceEquals(
					borders.Top.Pen, tmpCorners.TopRight.Pen) == false)
				{
					// Reset state
					graphics.EndShape(); drawingBegun = false; 
					
					pathInterrupted = true;
				}

				// Begin drawing 
				if (!drawingBegun)
				{
					graphics.Pen = tmpCorners.TopRight.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l2, t2);
				}

				// Continuing
				graphics.CurveTo(c0x0, c0y0, c1x0, c1y0, l3, t3);
			}
			else if (drawingBegun && trRadius > 0)
			{
				// Reset state
				graphics.EndShape(); drawingBegun = false;

				// A rounded corner with no pen leaves a gap: the running shape ends here, and the
				// right edge, if drawn, starts a fresh shape at (l3, t3).
				pathInterrupted = true;
			}

			// *** RIGHT ***
			if (borders.Right.Pen != null)
			{
				// Determine state
				if (drawingBegun)
				{
					// The previous segment was the top-right arc when that corner is rounded,
					// otherwise the top edge. The right pen is compared with that one, so a square
					// corner with equal pens turns inside one shape.
					if ((trRadius > 0 && ReferenceEquals(
							borders.Right.Pen, tmpCorners.TopRight.Pen) == false) ||
						(trRadius == 0 && ReferenceEquals(
							borders.Right.Pen, borders.Top.Pen) == false))
					{
						// Reset state
						graphics.EndShape(); drawingBegun = false;

						pathInterrupted = true;
					}
				}

				// Place pen
				if (drawingBegun == false)
				{
					graphics.Pen = borders.Right.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l3, t3);
				}

				// Draw the line
				graphics.LineTo(l4, t4);
			}
			else
			{
				// Reset state
				if (drawingBegun)
				{
					graphics.EndShape(); drawingBegun = false;
				}

				pathInterrupted = true;
			}

			// *** BOTTOM RIGHT ***
			if (brRadius > 0 && tmpCorners.BottomRight.Pen != null)
			{
				// There is a previous vertical
				if (drawingBegun && ReferenceEquals(
						borders.Right.Pen, tmpCorners.BottomRight.Pen) == false)
				{
					// Reset state
					graphics.EndShape(); drawingBegun = false; 
					
					pathInterrupted = true;
				}

				// Begin drawing 
				if (!drawingBegun)
				{
					graphics.Pen = tmpCorners.BottomRight.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l4, t4);
				}

				// Continuing
				graphics.CurveTo(c0x1, c0y1, c1x1, c1y1, l5, t5);
			}
			else if (drawingBegun && brRadius > 0)
			{
				// Reset state
				graphics.EndShape(); drawingBegun = false;

				pathInterrupted = true;
			}

			// *** DOWN ***
			if (borders.Bottom.Pen != null)
			{
				// Determine state
				if (drawingBegun)
				{
					if ((brRadius > 0 && ReferenceEquals(
						borders.Bottom.Pen, tmpCorners.BottomRight.Pen) == false) ||
						(brRadius == 0 && ReferenceEquals(
						borders.Bottom.Pen, borders.Right.Pen) == false))
					{
						// Reset state
						graphics.EndShape(); drawingBegun = false;
						
						pathInterrupted = true;
					}
				}

				// Place pen
				if (drawingBegun == false)
				{
					graphics.Pen = borders.Bottom.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l5, t5);
				}

				// Draw the line
				graphics.LineTo(l6, t6);
			}
			else
			{
				// Reset state
				if (drawingBegun)
				{
					graphics.EndShape(); drawingBegun = false;
				}

				pathInterrupted = true;
			}

			// *** BOTTOM LEFT ***
			if (blRadius > 0 && tmpCorners.BottomLeft.Pen != null)
			{
				// There is a previous horizontal
				if (drawingBegun && ReferenceEquals(
						borders.Bottom.Pen, tmpCorners.BottomLeft.Pen) == false)
				{
					// Reset state
					graphics.EndShape(); drawingBegun = false;
						
					pathInterrupted = true;
				}

				// Begin drawing 
				if (!drawingBegun)
				{
					graphics.Pen = tmpCorners.BottomLeft.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l6, t6);
				}

				// Continuing
				graphics.CurveTo(c0x2, c0y2, c1x2, c1y2, l7, t7);
			}
			else if (drawingBegun && blRadius > 0)
			{
				// Reset state
				graphics.EndShape(); drawingBegun = false;

				pathInterrupted = true;
			}

			// *** LEFT ***
			if (borders.Left.Pen != null)
			{
				// Determine state
				if (drawingBegun)
				{
					if ((blRadius > 0 && ReferenceEquals(
						borders.Left.Pen, tmpCorners.BottomLeft.Pen) == false) ||
						(blRadius == 0 && ReferenceEquals(
						borders.Left.Pen, borders.Bottom.Pen) == false))
					{
						// Reset state
						graphics.EndShape(); drawingBegun = false;
						
						pathInterrupted = true;
					}
				}

				// Place pen
				if (drawingBegun == false)
				{
					graphics.Pen = borders.Left.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l7, t7);
				}

				// Draw the line
				graphics.LineTo(l8, t8);
			}
			else
			{
				// Reset state
				if (drawingBegun)
				{
					graphics.EndShape(); drawingBegun = false;
				}

				pathInterrupted = true;
			}

			// *** TOP LEFT ***
			if (tlRadius > 0 && tmpCorners.TopLeft.Pen != null)
			{
				// There is a previous vertical
				if (drawingBegun && ReferenceEquals(
						borders.Left.Pen, tmpCorners.TopLeft.Pen) == false)
				{
					// Reset state
					graphics.EndShape(); drawingBegun = false;
					
					pathInterrupted = true;
				}

				// Begin drawing 
				if (!drawingBegun)
				{
					graphics.Pen = tmpCorners.TopLeft.Pen;
					graphics.StartShape(Obmevel.Graphics.PaintMode.Stroke);
					drawingBegun = true;

					graphics.MoveTo(l8, t8);
				}

				// Continuing
				graphics.CurveTo(c0x3, c0y3, c1x3, c1y3, l1, t1);
			}
			else if (drawingBegun && tlRadius > 0)
			{
				// Reset state
				graphics.EndShape(); drawingBegun = false;

				pathInterrupted = true;
			}

			// ClosePath is added only when the top edge existed and every later segment continued
			// the same shape without an EndShape. The shape then ends where it began, at (l1, t1),
			// and closing joins the last segment to the first.
			if (drawingBegun)
			{
				if (pathInterrupted == false) graphics.ClosePath();
				graphics.EndShape();
			}		
		}
		
		#endregion
	}

	#endregion
}
