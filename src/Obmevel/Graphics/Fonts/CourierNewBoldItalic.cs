/*
 * CourierNewBoldItalic at any size: the static constructor creates one Resource, which gives the
 * embedded resource Obmevel.Graphics.Fonts.CourierNewBoldItalic.fnt to Engine.Inflate, and every
 * instance is built over that single stream.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class CourierNewBoldItalic : Font, IResource
	{
		private static Resource _resource;

		static CourierNewBoldItalic()
		{
			_resource = new Resource();
		}

		public CourierNewBoldItalic(float size)
			: base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get
			{
				return "CourierNewBoldItalic";
			}
		}

		private partial class Resource
		{
			private System.IO.Stream _stream;

			public Resource()
			{
				Utils.Inflater.Engine engine = new Utils.Inflater.Engine();
				_stream = engine.Inflate(this.GetType().Assembly.GetManifestResourceStream("Obmevel.Graphics.Fonts.CourierNewBoldItalic.fnt"));
			}

			public System.IO.Stream Stream
			{
				get { return _stream; }
			}
		}
	}
}
