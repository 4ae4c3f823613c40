/*
 * Keeps a running checksum as two sums modulo 65521, starting at 1. Update can be called again and
 * again over consecutive buffers.
 */
namespace Obmevel.Utils.Deflater
{
	/// <summary>
	/// <c>Checksum</c> calculates Adler-32.
	/// </summary>
	internal class Checksum
	{
		public Checksum()
		{
			Reset();
		}

		uint _value;
		public uint Value
		{
			get
			{
				return _value;
			}
		}

		private static uint Base = 65521;

		public void Reset()
		{
			_value = 1;
		}

		public void Update(byte[] buffer, int offset, int size)
		{
			uint a = _value & 0xFFFF;
			uint b = _value >> 16;

			while (size > 0)
			{
				// Blocks of at most 3800 bytes keep both sums within uint range before each modulo
				// reduction.
				int n = 3800;
				if (n > size)
				{
					n = size;
				}
				size -= n;
				while (--n >= 0)
				{
					a = a + (uint)(buffer[offset++] & 0xFF);
					b = b + a;
				}
				a %= Checksum.Base;
				b %= Checksum.Base;
			}
			_value = (b << 16) | a;
		}
	}
}
