/*
 * Holds one font table-directory record, read by Load as four unsigned values in a fixed order:
 * tag, checksum, offset and length.
 */
using Obmevel.Utils;

namespace Obmevel.TTF
{
internal class Directory
{
	private uint _tag;
	private uint _checksum;
	private uint _offset;
	private uint _length;

	public uint Tag
	{
		get { return _tag; }
	}

	public uint Checksum
	{
		get { return _checksum; }
	}

	public uint Offset
	{
		get { return _offset; }
	}

	public uint Length
	{
		get { return _length; }
	}

	public void Load(Reader reader)
	{
		_tag = reader.ReadUInt();
		_checksum = reader.ReadUInt();
		_offset = reader.ReadUInt();
		_length = reader.ReadUInt();
	}
}
}
