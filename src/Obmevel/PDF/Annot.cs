/*
 * Represents a PDF link annotation: a page rectangle tied to an action object, written as an
 * indirect object with no border and no highlight. Before creating a new annotation, a caller can
 * call TryMerge to widen an existing one over an adjacent rectangle on the same line with the same
 * action.
 */
using Obmevel.Graphics;

namespace Obmevel.PDF
{
	internal class Annot : Object
	{
		Rectangle _rectangle;
		Action _action;

		public Annot(Rectangle rectangle, Action action)
		{
			_rectangle = rectangle;
			_action = action;
		}

		public bool TryMerge(Rectangle rectangle, Action action)
		{
			// A merge needs the same action (compared with ==) and exactly equal Y and Height, so
			// only pieces on the same line qualify.
			if (_action == action && _rectangle.Y == rectangle.Y && _rectangle.Height == rectangle.Height)
			{
				// Edges are scaled by 1000 and truncated, with a tolerance of 1, so spans that
				// overlap or touch within about 0.001 count as adjacent. Example: existing X=10,
				// Width=5 gives c=15001; a new X=15 gives e=15000, which is at most c, so they
				// merge.
				int d = (int)((rectangle.X + rectangle.Width) * 1000F) + 1;
				int s = (int)(_rectangle.X * 1000F);
				if (d >= s)
				{
					int e = (int)(rectangle.X * 1000F);
					int c = (int)((_rectangle.X + _rectangle.Width) * 1000F) + 1;
					if (e <= c)
					{
						_rectangle = _rectangle.Union(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
						return true;
					}
				}
			}
			return false;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write((byte)10);

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Add(new Atoms.Name("Type"), new Atoms.Name("Annot"));
			dictionary.Add(new Atoms.Name("Subtype"), new Atoms.Name("Link"));
			dictionary.Add(new Atoms.Name("Rect"), new Atoms.Rectangle(_rectangle));
			// A Border of [0 0 0] draws no border, and H /N gives no visual highlight when the
			// link is clicked.
			Atoms.Array borderArray = new Atoms.Array();
			borderArray.Add(new Atoms.Real(0F));
			borderArray.Add(new Atoms.Real(0F));
			borderArray.Add(new Atoms.Real(0F));
			dictionary.Add(new Atoms.Name("Border"), borderArray);
			dictionary.Add(new Atoms.Name("H"), new Atoms.Name("N"));
			dictionary.Add(new Atoms.Name("A"), new Atoms.Reference(_action));
			dictionary.Write(writer);
			writer.Write((byte)10);

			writer.Write("endobj");
			writer.Write((byte)10);
		}
	}
}
