/*
 * Writes a PDF GoTo action as an indirect object: the id followed by " 0 obj", then a dictionary
 * with Type Action, S GoTo and D set to the stored destination, then endobj, with line feeds
 * between the parts.
 */
using System;

namespace Obmevel.PDF
{
	internal class GotoAction : Action
	{
		private Obmevel.PDF.Atoms.Destination _destination;

		public GotoAction(Obmevel.PDF.Atoms.Destination destination)
		{
			_destination = destination;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write((byte)0x0a);
			Obmevel.PDF.Atoms.Dictionary dict = new Obmevel.PDF.Atoms.Dictionary();
			dict.WrapBound = 1;
			dict.Add(new Obmevel.PDF.Atoms.Name("Type"), new Obmevel.PDF.Atoms.Name("Action"));
			dict.Add(new Obmevel.PDF.Atoms.Name("S"), new Obmevel.PDF.Atoms.Name("GoTo"));
			dict.Add(new Obmevel.PDF.Atoms.Name("D"), _destination);
			dict.Write(writer);
			writer.Write((byte)0x0a);
			writer.Write("endobj");
			writer.Write((byte)0x0a);
		}
	}
}
