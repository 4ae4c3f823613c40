/*
 * Formats one PDF cross-reference entry: a 10-digit zero-padded offset, a 5-digit generation, then
 * a free or in-use marker.
 */
namespace Obmevel.PDF
{
	internal class XRef
	{
		private int _offset;
		private int _generationId;

		public XRef(int offset,int generationId)
		{
			_offset=offset;
			_generationId=generationId;
		}

		public string ResourceName()
		{
			string s1=_offset.ToString();
			string s2=_generationId.ToString();

			string res=new string('0',10-s1.Length)+s1+" "+new string('0',5-s2.Length)+s2;

			// Generation 65535 marks the entry free; e.g. offset 1234 with generation 0 gives
			// "0000001234 00000 n ".
			if (_generationId==65535)
				res+=" f ";
			else
				res+=" n ";

			return res;
		}
	}
}
