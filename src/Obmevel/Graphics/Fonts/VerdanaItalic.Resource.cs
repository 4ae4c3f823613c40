/*
 * Constructing a Resource inflates the embedded "VerdanaItalic.fnt" resource with
 * Utils.Inflater.Engine and stores the returned stream, which the enclosing VerdanaItalic font
 * exposes to its base Font through Stream.
 */
namespace Obmevel.Graphics.Fonts
{
	/// <summary>
	/// Шрифт.
	/// </summary>
	public partial class VerdanaItalic : Font, IResource
	{
		private partial class Resource
		{
			private System.IO.Stream _stream;
			#region Constructors

			public Resource()
			{
				Utils.Inflater.Engine engine = new Utils.Inflater.Engine();
				_stream = engine.Inflate(this.GetType().Assembly.GetManifestResourceStream("Obmevel.Graphics.Fonts.VerdanaItalic.fnt"));
			}
			#endregion Constructors
			

			#region Properties

			public System.IO.Stream Stream
			{
				get { return _stream; }
			}
			#endregion Properties
		}
	}

} // Obmevel.Graphics.Fonts
