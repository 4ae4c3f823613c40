/*
 * An image part of the XPS package. JPEG and PNG data go into the package as they are; any other
 * format the image was read from (GIF, BMP...) is re-encoded as PNG through System.Drawing, since
 * XPS takes JPEG, PNG, TIFF and HD Photo only.
 */
using System;
using System.IO;

namespace Obmevel.XPS
{
	internal class Image
	{
		#region Variables

		private int _index;
		private int _relationId;
		private Obmevel.Graphics.Image _image;
		private bool _jpeg;

		#endregion
		#region Methods

		public Image(int index, int relationId, Obmevel.Graphics.Image image)
		{
			_index = index;
			_relationId = relationId;
			_image = image;

			Stream stream = image.Stream;
			stream.Position = 0;
			_jpeg = stream.ReadByte() == 0xFF && stream.ReadByte() == 0xD8;
			stream.Position = 0;
		}

		public Stream GetData()
		{
			Stream stream = _image.Stream;
			stream.Position = 0;
			if (_jpeg)
				return stream;

			byte[] signature = new byte[8];
			stream.Read(signature, 0, 8);
			stream.Position = 0;
			if (signature[0] == 0x89 && signature[1] == (byte)'P' && signature[2] == (byte)'N' && signature[3] == (byte)'G')
				return stream;

			MemoryStream png = new MemoryStream();
			using (System.Drawing.Image bitmap = System.Drawing.Image.FromStream(stream))
				bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			png.Position = 0;
			return png;
		}

		public string ResourceName(bool relative)
		{
			string name = _index.ToString() + (_jpeg ? ".jpg" : ".png");
			if (relative)
				return "../Resources/Images/" + name;
			return "Documents/1/Resources/Images/" + name;
		}

		public string RelationId()
		{
			return "rId" + _relationId.ToString();
		}
		#endregion
	}
}
