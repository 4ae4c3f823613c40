/*
 * Holds an image and a transform matrix for a brush whose Type is BrushType.TextureDirect. Both
 * values are set once in the constructor and exposed read-only.
 */
using System;

namespace Obmevel.Graphics
{
	public class TextureDirectBrush : DirectBrush
	{
        private Image _image;
        private Matrix _transform;

		/// <summary>
		/// TextureDirectBrush.
		/// </summary>

		public TextureDirectBrush(Image image, Matrix transform)
		{
			// A null image or transform throws here, so Image and Transform never return null.
			if(image == null)
			{
				throw new ArgumentNullException("image");
			}

			if(transform == null)
			{
				throw new ArgumentNullException("transform");
			}

			_image = image;
			_transform = transform;
		}

		internal override BrushType Type
		{
			get
			{
				return BrushType.TextureDirect;
			}
		}

		/// <summary>
		/// Image inside brush.
		/// </summary>

		public Image Image
		{
			get
			{
				return _image;
			}
		}

		/// <summary>
		/// Transform matrix.
		/// </summary>

		public Matrix Transform
		{
			get
			{
				return _transform;
			}
		}
	}
}
