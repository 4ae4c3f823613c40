/*
 * Implements RC4: a 256-byte state is permuted by the key, then each input byte is XORed with the
 * next keystream byte, so the same call both encrypts and decrypts. The instance overloads wrap
 * Encrypt(Stream, Stream, byte[]) and return a new MemoryStream left positioned at its end, so a
 * reader must seek back to 0 first.
 */
using System.IO;

namespace Obmevel.PDF
{
	internal class Cipher
	{
		public MemoryStream Encrypt(byte[] buffer, byte[] key)
		{
			MemoryStream input = new MemoryStream(buffer);
			MemoryStream output = new MemoryStream();

			Cipher.Encrypt(input, output, key);

			return output;
		}

		public MemoryStream Encrypt(System.IO.Stream stream, byte[] key)
		{
			MemoryStream output = new MemoryStream();
			
			Cipher.Encrypt(stream, output, key);

			return output;
		}

		public static void Encrypt(System.IO.Stream input, System.IO.Stream output, byte[] key)
		{
			byte[] s = new byte[256];
			int keyLength = key.Length;
			
			int i;
			int j;
			int t;
			int k;
			int b;

			for (i = 0; i < 256; i++)
				s[i] = (byte)i;

			j = 0;

			for (i = 0; i < 256; i++)
			{
				// An empty key makes i % keyLength divide by zero.
				j = (j + s[i] + key[i % keyLength]) % 256;

				t = s[i];
				s[i] = s[j];
				s[j] = (byte)t;
			}

			i = 0;
			j = 0;

			k = input.ReadByte();
			
			while (k > -1)
			{
				i = (i + 1) % 256;
				j = (j + s[i]) % 256;
				
				t = s[i];
				s[i] = s[j];
				s[j] = (byte)t;
				
				t = s[(s[i] + s[j]) % 256];
				b = k ^ t;
				output.WriteByte((byte)b);

				k = input.ReadByte();
			}
		}
	}
}
