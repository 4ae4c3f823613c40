/*
 * Builds a PDF image object from a graphics image and writes it with its dictionary and data
 * stream. The constructor reads the first two bytes of the image. JPEG data (FF D8) with an RGB
 * document is copied into the PDF unchanged. Every other image is decoded pixel by pixel into the
 * document's colour space and deflated. Those images also get a soft mask object, which AddNotify
 * adds to the document. Write then picks a transparency form for them from the alpha values it
 * finds: a full soft mask, a single colour-key mask, or none.
 */
namespace Obmevel.PDF
{
	internal class Image : Object
	{
		/// <summary>
		/// Numbers the resource name: index 3 gives "I3", and its soft mask is named "I3Mask".
		/// </summary>
		int _index;
		Obmevel.Graphics.Image _image;
		/// <summary>
		/// Created only when the stream does not start with the JPEG start marker, so only decoded
		/// images can point to a soft mask.
		/// </summary>
		Obmevel.PDF.SoftMask _smask;

		public Image(int index, Obmevel.Graphics.Image image)
		{
			_index = index;
			_image = image;

			// The stream is rewound before the check. A stream shorter than two bytes makes
			// ReadByte return -1, which also fails the test and creates a mask.
			System.IO.Stream stream = _image.Stream;
			stream.Position = 0L;
			if (stream.ReadByte() != 0xFF || stream.ReadByte() != 0xD8)
			{
				_smask = new Obmevel.PDF.SoftMask();
			}
		}

		public override void AddNotify()
		{
			// Registering the mask with the document gives it an object of its own, which the
			// SMask reference written in Write points to.
			if (_smask != null)
			{
				_document.Add(_smask);
			}
		}

		public string ResourceName()
		{
			return "I" + _index.ToString();
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write((byte)10);

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Add(new Atoms.Name("Name"), new Atoms.Name(ResourceName()));
			dictionary.Add(new Atoms.Name("Type"), new Atoms.Name("XObject"));
			dictionary.Add(new Atoms.Name("Subtype"), new Atoms.Name("Image"));
			dictionary.Add(new Atoms.Name("Width"), new Atoms.Integer(_image.Width));
			dictionary.Add(new Atoms.Name("Height"), new Atoms.Integer(_image.Height));

			System.IO.Stream stream = _image.Stream;
			byte[] buffer = null;
			// JPEG data in an RGB document is embedded as is, and DCTDecode lets the reader decode
			// it. Gray or CMYK documents, and non-JPEG images, take the pixel path below.
			if (_smask == null && _document.ColorSpace == ColorSpace.RGB)
			{
				buffer = new byte[stream.Length];
				// Rewinds because the constructor's check left the position after the first two
				// bytes.
				stream.Position = 0L;
				stream.Read(buffer, 0, buffer.Length);

				dictionary.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceRGB"));
				dictionary.Add(new Atoms.Name("BitsPerComponent"), new Atoms.Integer(8));
				Obmevel.PDF.Encryptor encryptor = writer.Encryptor;
				if (encryptor != null)
				{
					// Encryption runs before Length is set, so Length counts the encrypted bytes.
					buffer = encryptor.Cipher.Encrypt(buffer, encryptor.Key).ToArray();
				}
				dictionary.Add(new Atoms.Name("Length"), new Atoms.Long(buffer.Length));
				dictionary.Add(new Atoms.Name("Filter"), new Atoms.Name("DCTDecode"));
			}
			else
			{
				// Bitmap decodes the stream. The buffer holds 1, 3 or 4 bytes per pixel for gray,
				// RGB or CMYK, so a 10×10 image in CMYK needs 400 bytes.
				System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(stream);
				int width = bitmap.Width;
				int height = bitmap.Height;
				switch (_document.ColorSpace)
				{
					case ColorSpace.Gray:
						buffer = new byte[width * height];
						break;
					case ColorSpace.RGB:
						buffer = new byte[width * height * 3];
						break;
					case ColorSpace.CMYK:
						buffer = new byte[width * height * 4];
						break;
				}
				// One alpha byte per pixel, in the same row order as the colour data.
				byte[] softMask = new byte[width * height];
				bool mask = false;

				// masked is set by the first pixel with alpha below 255, and color keeps that
				// pixel. mask is set once a later translucent pixel differs from it.
				bool masked = false;
				System.Drawing.Color color = System.Drawing.Color.Transparent; // Means Uninitialized color

				int i = 0, j = 0;
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						System.Drawing.Color pixel = bitmap.GetPixel(x, y);

						switch (_document.ColorSpace)
						{
							case ColorSpace.Gray:
								// The weights add up to 1, and the cast truncates: pure red
								// (255,0,0) gives 76.5, stored as 76.
								float v = 0.3f * pixel.R + 0.59f * pixel.G + 0.11f * pixel.B;
								buffer[i++] = (byte)v;
								break;
							case ColorSpace.RGB:
								buffer[i++] = pixel.R;
								buffer[i++] = pixel.G;
								buffer[i++] = pixel.B;
								break;
							case ColorSpace.CMYK:
								// Each value is 255 minus R, G or B. The smallest of the three is
								// taken out of each and becomes the fourth byte. For (200,100,50):
								// 55,155,205, minimum 55, written as 0,100,150,55.
								float c = 255 - pixel.R;
								float m = 255 - pixel.G;
								float k = 255 - pixel.B;
								float min = c;

								if (min > m)
								{
									min = m;
								}
								if (min > k)
								{
									min = k;
								}
								c -= min;
								m -= min;
								k -= min;

								buffer[i++] = (byte)c;
								buffer[i++] = (byte)m;
								buffer[i++] = (byte)k;
								buffer[i++] = (byte)min;
								break;
						}

						if (pixel.A < 255)
						{
							if (!masked)
							{
								masked = true;
								color = pixel;
							}
							else if (color != pixel)
							{
								mask = true;
							}
						}
						softMask[j++] = pixel.A;
					}
				}

				bitmap.Dispose();

				// Deflation runs once, over the whole buffer, after the pixel loop.
				buffer = _document.Compressor.Deflate(new System.IO.MemoryStream(buffer)).ToArray();

				switch (_document.ColorSpace)
				{
					case ColorSpace.Gray:
						dictionary.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceGray"));
						break;
					case ColorSpace.RGB:
						dictionary.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceRGB"));
						break;
					case ColorSpace.CMYK:
						dictionary.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceCMYK"));
						break;
				}
				dictionary.Add(new Atoms.Name("BitsPerComponent"), new Atoms.Integer(8));

				// More than one translucent colour: the alpha bytes become a separate 8-bit gray
				// image that the dictionary links to as SMask.
				if (mask)
				{
					_smask.Dictionary.Add(new Atoms.Name("Name"), new Atoms.Name(ResourceName() + "Mask"));
					_smask.Dictionary.Add(new Atoms.Name("Type"), new Atoms.Name("XObject"));
					_smask.Dictionary.Add(new Atoms.Name("Subtype"), new Atoms.Name("Image"));
					_smask.Dictionary.Add(new Atoms.Name("Width"), new Atoms.Integer(_image.Width));
					_smask.Dictionary.Add(new Atoms.Name("Height"), new Atoms.Integer(_image.Height));
					_smask.Dictionary.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceGray"));
					_smask.Dictionary.Add(new Atoms.Name("BitsPerComponent"), new Atoms.Integer(8));
					_smask.Content.Write(softMask, 0, softMask.Length);

					dictionary.Add(new Atoms.Name("SMask"), new Atoms.Reference(_smask));
				}
				else if (masked)
				{
					// A single translucent colour becomes a colour-key Mask with equal minimum and
					// maximum for each component. RGB (10,20,30) gives [10 10 20 20 30 30].
					byte R = color.R;
					byte G = color.G;
					byte B = color.B;

					Atoms.Array maskArray = new Atoms.Array();
					switch (_document.ColorSpace)
					{
						case ColorSpace.Gray:
							float g = 0.3f * R + 0.59f * G + 0.11f * B;
							maskArray.Add(new Atoms.Integer((byte)g));
							maskArray.Add(new Atoms.Integer((byte)g));
							break;
						case ColorSpace.RGB:
							maskArray.Add(new Atoms.Integer(R));
							maskArray.Add(new Atoms.Integer(R));
							maskArray.Add(new Atoms.Integer(G));
							maskArray.Add(new Atoms.Integer(G));
							maskArray.Add(new Atoms.Integer(B));
							maskArray.Add(new Atoms.Integer(B));
							break;
						case ColorSpace.CMYK:
							float c = 255 - R;
							float m = 255 - G;
							float k = 255 - B;
							float mk = c;

							if (mk > m)
							{
								mk = m;
							}
							if (mk > k)
							{
								mk = k;
							}
							c -= mk;
							m -= mk;
							k -= mk;
							maskArray.Add(new Atoms.Integer((byte)c));
							maskArray.Add(new Atoms.Integer((byte)c));
							maskArray.Add(new Atoms.Integer((byte)m));
							maskArray.Add(new Atoms.Integer((byte)m));
							maskArray.Add(new Atoms.Integer((byte)k));
							maskArray.Add(new Atoms.Integer((byte)k));
							maskArray.Add(new Atoms.Integer((byte)mk));
							maskArray.Add(new Atoms.Integer((byte)mk));
							break;
					}

					dictionary.Add(new Atoms.Name("Mask"), maskArray);
				}

				// Encryption runs after deflation, and Length is taken from the encrypted result.
				Obmevel.PDF.Encryptor encryptor = writer.Encryptor;
				if (encryptor != null)
				{
					buffer = encryptor.Cipher.Encrypt(buffer, encryptor.Key).ToArray();
				}
				dictionary.Add(new Atoms.Name("Length"), new Atoms.Long(buffer.Length));
				dictionary.Add(new Atoms.Name("Filter"), new Atoms.Name("FlateDecode"));
			}

			dictionary.Write(writer);
			writer.Write((byte)10);

			// The data is framed by CR LF after "stream" and before "endstream", and written raw
			// through WriteUnchecked, bypassing the writer's Format.
			writer.Write("stream");
			writer.Write((byte)13);
			writer.Write((byte)10);
			writer.WriteUnchecked(buffer);
			writer.Write((byte)13);
			writer.Write((byte)10);
			writer.Write("endstream");
			writer.Write((byte)10);

			writer.Write("endobj");
			writer.Write((byte)10);
		}
	}
}
