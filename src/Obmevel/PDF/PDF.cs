/*
 * Defines an abstract action base and a URI action that writes itself as an indirect PDF object.
 * The object header uses its id with generation 0, followed by a dictionary with Type Action, S
 * URI and the URI string, then endobj.
 */
using System;
using System.Collections.Generic;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal abstract class Action : Object
	{
		protected Action()
		{ }
	}

	internal class URIAction : Action
	{
		private string _uri;

		public URIAction(string uri)
		{
			_uri = uri;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write((byte)0xA);

			Obmevel.PDF.Atoms.Dictionary action = new Obmevel.PDF.Atoms.Dictionary();
			action.WrapBound = 1;
			action.Add(new Obmevel.PDF.Atoms.Name("Type"), new Obmevel.PDF.Atoms.Name("Action"));
			action.Add(new Obmevel.PDF.Atoms.Name("S"), new Obmevel.PDF.Atoms.Name("URI"));
			action.Add(new Obmevel.PDF.Atoms.Name("URI"), new Obmevel.PDF.Atoms.String(_uri));
			action.Write(writer);
			writer.Write((byte)0xA);

			writer.Write("endobj");
			writer.Write((byte)0xA);
		}
	}
}
