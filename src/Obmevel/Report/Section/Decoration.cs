/*
 * A panel that measures its content in a separate child composition. The child starts below the
 * parent's used height and spans the full scene width. The child is then shrunk to the union of
 * its content bounds, and its areas are shifted so those bounds start at the origin. Finally the
 * child is appended to the parent, becomes this element's area, and advances the parent's
 * ActiveHeight by its height. Repeat starts as true.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Section
{
	internal class Decoration : Panel, IDecoration
	{
		bool _repeat;

		public Decoration(Report report)
			: base(report)
		{
			_repeat = true;
		}

		public bool Repeat
		{
			get { return _repeat; }
			set { _repeat = value; }
		}

		public override MeasureResult Measure(Composition composition, IGraphics graphics)
		{
			Obmevel.Report.Projection.Composition p = new Composition();
			p.Parent = composition;
			p.Left = composition.Scene.Left;
			p.Top = composition.Scene.Top + composition.ActiveHeight;
			p.Width = composition.Scene.Width;
			// A large fixed height lets the content be measured without the parent's remaining
			// space limiting it. It is reduced later.
			p.Height = 65535;
			p.ResetScene();
			foreach (Element element in _content)
			{
				element.Measure(p, graphics);
			}
			{
				Rectangle rectangle = new Rectangle(0, 0, 0, 0);
				for (int i = 0, n = p.Content.Count; i < n; i++)
				{
					Area v = p.Content[i];
					rectangle = v.GetBounds(graphics).Union(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
				}

				p.Width = rectangle.Width;
				p.ActiveHeight = rectangle.Height;
				// Unused height left after measuring is removed, so the parent advances only by
				// the space the content used.
				if (p.ResidualHeight > 0F)
				{
					p.Height -= p.ResidualHeight;
				}
				p.ResetScene();
				for (int i = 0, n = p.Content.Count; i < n; i++)
				{
					Area area = p.Content[i];
					// Areas are shifted by the bounds origin so that their positions are relative
					// to the shrunk composition.
					area.Left -= rectangle.X;
					area.Top -= rectangle.Y;
				}

				composition.Content.Add(p);
				_area = p;

				composition.ActiveHeight += p.Height;

				return MeasureResult.All;
			}
		}

		public override void Process(Visitor visitor)
		{
			// The visitor sees this decoration before its children and exits it after all of them.
			visitor.Process(this);
			foreach (Element element in _content)
			{
				element.Process(visitor);
			}
			visitor.Exit(this);
		}
	}
}
