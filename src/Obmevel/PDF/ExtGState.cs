/*
 * A graphics state parameter dictionary that sets the stroke (CA) and fill (ca) opacity. Pages
 * select it by its resource name with the gs operator.
 */
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class ExtGState : Object
	{
		private int _index;
		private float _strokeOpacity;
		private float _fillOpacity;

		public ExtGState(int index, float strokeOpacity, float fillOpacity)
		{
			_index = index;
			_strokeOpacity = strokeOpacity;
			_fillOpacity = fillOpacity;
		}

		public float StrokeOpacity
		{
			get { return _strokeOpacity; }
		}

		public float FillOpacity
		{
			get { return _fillOpacity; }
		}

		public string ResourceName()
		{
			return "GS" + _index.ToString();
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write(Strings.NewLine);

			Dictionary dictionary = new Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Add(new Name("Type"), new Name("ExtGState"));
			dictionary.Add(new Name("CA"), new Real(_strokeOpacity));
			dictionary.Add(new Name("ca"), new Real(_fillOpacity));
			dictionary.Write(writer);

			writer.Write(Strings.NewLine);
			writer.Write("endobj");
			writer.Write(Strings.NewLine);
		}
	}
}
