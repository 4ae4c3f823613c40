namespace Obmevel.PDF
{
	/// <summary>
	/// The procedure sets a page's content uses: Text once it shows text, ImageC once it paints an
	/// image.
	/// </summary>
	internal class Procset
	{
		private bool _text;
		private bool _imageC;

		public bool Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public bool ImageC
		{
			get { return _imageC; }
			set { _imageC = value; }
		}
	}
}
