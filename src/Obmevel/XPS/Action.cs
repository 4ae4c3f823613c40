/*
 * Models document actions as subclasses of an abstract Action whose Type property identifies the
 * kind: GotoAction carries a Target and URIAction a URI string, letting callers switch on Type
 * before casting.
 */
using System;

namespace Obmevel.XPS
{
	internal abstract class Action
	{
		public abstract ActionType Type { get; }

        protected Action()
        {
        }
	}

	internal class GotoAction : Action
	{
		private Target _target;

		public GotoAction(Target target)
		{
			_target = target;
		}

		public override ActionType Type
		{
			get { return ActionType.Goto; }
		}

		public Target Target
		{
			get { return _target; }
		}
	}

	internal class URIAction : Action
	{
		private string _uri;

		public URIAction(string uri)
		{
			_uri = uri;
		}

		public override ActionType Type
		{
			get { return ActionType.URI; }
		}

		public string URI
		{
			get { return _uri; }
		}
	}
}
