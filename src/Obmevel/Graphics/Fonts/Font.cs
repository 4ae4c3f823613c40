/*
 * Supplies the Webdings and MonotypeCorsiva fonts from embedded resources. Each class creates one
 * shared Resource in its static constructor, so every instance, at any size, is built from that
 * same stream.
 */
using System.IO;

namespace Obmevel.Graphics.Fonts
{
	public partial class Webdings : Font, IResource
	{
		private static Resource _resource;
		#region IResource

		public string ResourceName
		{
			get
			{
				return "Webdings";
			}
		}

		#endregion

		#region Constructors

		static Webdings()
		{
			_resource = new Resource();
		}

		public Webdings(float size) : base(_resource.Stream, size)
		{
		}

		#endregion
	}

	public partial class MonotypeCorsiva : Font, IResource
	{
		private static Resource _resource;
		#region IResource

		public string ResourceName
		{
			get
			{
				return "MonotypeCorsiva";
			}
		}

		#endregion

		#region Constructors

		static MonotypeCorsiva()
		{
			_resource = new Resource();
		}

		public MonotypeCorsiva(float size) : base(_resource.Stream, size)
		{
		}

		#endregion
	}
}
