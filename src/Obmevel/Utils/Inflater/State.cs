namespace Obmevel.Utils.Inflater
{
	/// <summary>
	/// Where the inflater stands: before the zlib header, at a block header, inside a stored,
	/// dynamic-tree header or Huffman-coded block, or done.
	/// </summary>
	internal enum State
	{
		Start,
		Block,
		Stored,
		Huffman,
		DynamicHeader,
		End
	}
}
