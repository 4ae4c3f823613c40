/*
 * Parses and builds an image user-attribute subpacket. The first two bytes give a little-endian
 * header length, byte 2 the version and byte 3 the encoding, and everything after the header is
 * the image. The second constructor builds that layout and hands it to the first.
 */
using System;

namespace Org.BouncyCastle.Bcpg.Attr
{
    public partial class ImageAttrib
        : UserAttributeSubpacket
    {
        public ImageAttrib(
            byte[] data) 
            : base(UserAttributeSubpacketTag.ImageAttribute, data)
        {
            this.hdrLength |= (data[1] & 0xff) << 8;
            this.hdrLength |= (data[0] & 0xff);

            this._version |= (data[2] & 0xff);

            this._encoding |= (data[3] & 0xff);

            this.imageData = new byte[data.Length - hdrLength];

            Array.Copy(data, hdrLength, imageData, 0, imageData.Length);
        }

        public ImageAttrib(
			Format imageType,
            byte[] imageData)
            : this(ToByteArray(imageType, imageData))
        {
        }

		private static readonly byte[] Zeroes = new byte[12];

        private static byte[] ToByteArray(
			Format		imageType,
            byte[]		imageData)
        {
			System.IO.MemoryStream bOut = new System.IO.MemoryStream();
			// The header-length bytes 0x10, 0 read back in the parsing constructor as 16, which is
			// these four bytes plus the twelve zeroes, so the image data starts right after them.
			bOut.WriteByte(0x10);
			bOut.WriteByte(0);
			bOut.WriteByte(0x1);
			bOut.WriteByte((byte)imageType);
			bOut.Write(Zeroes, 0, Zeroes.Length);
			bOut.Write(imageData, 0, imageData.Length);
			return bOut.ToArray();
        }

		public int Version
		{
			get { return _version; }
		}

		public int Encoding
		{
			get { return _encoding; }
		}

		public byte[] GetImageData()
		{
			return imageData;
		}
    }
} // namespace Org.BouncyCastle.Bcpg.Attr
