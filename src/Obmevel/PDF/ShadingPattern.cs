/*
 * A shading pattern (PatternType 2) that paints an axial or radial shading; the pattern matrix
 * maps the shading's coordinates into the page's default space. AddNotify adds the shading to the
 * document so it is written as an object of its own.
 */
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class ShadingPattern : Pattern
	{
		private Shading _shading;

		public ShadingPattern(int index, Shading shading)
			: base(index)
		{
			_shading = shading;
		}

		public override void AddNotify()
		{
			_document.Add(_shading);
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write(Strings.NewLine);

			Dictionary dictionary = new Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Add(new Name("Type"), new Name("Pattern"));
			dictionary.Add(new Name("PatternType"), new Integer(2));
			dictionary.Add(new Name("Shading"), new Reference(_shading));
			Atoms.Array array = new Atoms.Array();
			array.Add(new Real(_matrix.M11));
			array.Add(new Real(_matrix.M12));
			array.Add(new Real(_matrix.M21));
			array.Add(new Real(_matrix.M22));
			array.Add(new Real(_matrix.OffsetX));
			array.Add(new Real(_matrix.OffsetY));
			dictionary.Add(new Name("Matrix"), array);
			dictionary.Write(writer);

			writer.Write(Strings.NewLine);
			writer.Write("endobj");
			writer.Write(Strings.NewLine);
		}
	}
}
