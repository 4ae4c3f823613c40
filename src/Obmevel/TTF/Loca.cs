/*
 * The 'loca' table: Length offsets into 'glyf', stored as halved 16-bit values (Short) or as
 * 32-bit values. Offsets always holds byte offsets.
 */
namespace Obmevel.TTF
{
	internal class Loca
	{
		private bool _short;
		private ushort _length;
		private uint[] _offsets;

		public bool Short
		{
			get { return _short; }
			set { _short = value; }
		}

		public ushort Length
		{
			get { return _length; }
			set { _length = value; }
		}

		public uint[] Offsets
		{
			get { return _offsets; }
		}

		public void Load(Reader reader)
		{
			_offsets = new uint[_length];
			for (int i = 0; i < _length; i++)
			{
				if (_short)
					_offsets[i] = (uint)reader.ReadUShort() * 2;
				else
					_offsets[i] = reader.ReadUInt();
			}
		}
	}
}
