/*
 * Reads a TrueType 'name' table from the reader's current position and keeps name IDs 0 to 6 as
 * strings. Load first scans the records and picks at most one per ID, then seeks to each picked
 * string and converts it to ASCII. IDs with no picked record become empty strings.
 */
using System.IO;
using System.Text;

namespace Obmevel.TTF
{
	internal class Name
	{
        private ushort _format;
        private ushort _numNameRecords;
        private ushort _offsetStrings;
		private string[] _names;
		
		public Name()
		{
			_names = new string[7];
		}
		
        public ushort Format
        {
            get { return _format; }
        }

        public ushort NumNameRecords
        {
            get { return _numNameRecords; }
        }

        public ushort OffsetStrings
        {
            get { return _offsetStrings; }
        }

		public string[] Names
		{
			get { return _names; }
		}
		
		public void Load(Reader reader)
		{
			// Record offsets are relative to the table start, so the start is saved before any
			// read. The string area begins at start plus _offsetStrings.
			long start = reader.Stream.Position;

			NameReference[] nameRef = new NameReference[7];
			int i;
			
			for (i = 0; i < 7; i++)
				nameRef[i] = new NameReference();
		   
			//------------------------------
			// Read name table
			//------------------------------
			_format = reader.ReadUShort();
			_numNameRecords = reader.ReadUShort();
			_offsetStrings = reader.ReadUShort();
			
			for (i = 0; i < _numNameRecords; i++)
			{
				ushort platformID = reader.ReadUShort();
				reader.ReadUShort();		// encodingID
				ushort lang = reader.ReadUShort();
				ushort nameIndex = reader.ReadUShort();
				ushort length = reader.ReadUShort();
				ushort offset = reader.ReadUShort();

				// IDs 7 and up are skipped. So is an ID that already holds a record with a nonzero
				// length, so the first accepted record wins.
				if (nameIndex >= 7)
					continue;

				if (nameRef[nameIndex].Length > 0)
					continue;

				switch (platformID)
				{
					// Platform 3 records count only for language 0x0409. Platform 1 records are
					// taken for any language, and other platforms are ignored.
					case 3:
						if (lang != 0x0409) 
							continue;
						
						nameRef[nameIndex].Platform = platformID;
						nameRef[nameIndex].Length = length;
						nameRef[nameIndex].Offset = offset;
						break;
					
					case 1:
						nameRef[nameIndex].Platform = platformID;
						nameRef[nameIndex].Length = length;
						nameRef[nameIndex].Offset = offset;
						break;
				}
			}
			
			//------------------------------
			// Read strings
			//------------------------------
			long stringStart = start + _offsetStrings;
						
			for (int j = 0; j < 7; j++)
			{
				if (nameRef[j].Length <= 0)
				{	
					_names[j] = "";
					continue;
				}
				
				// Each string is reached by seeking, so the order of the records does not matter.
				reader.Stream.Position = stringStart + nameRef[j].Offset;

				byte[] bytes = reader.ReadBlock(nameRef[j].Length);

				// Platform 3 text is read as two bytes per character, high byte first, and only
				// the second byte of each pair is kept. A length of 10 gives 5 characters, and an
				// odd last byte is dropped.
				if (nameRef[j].Platform == 3)
				{	
					//------------------------------
					// Unicode
					//------------------------------
                    int length = nameRef[j].Length / 2;
					byte[] ascii = new byte[length];

					for (int k = 0; k < length; k++)
					{
						ascii[k] = bytes[2 * k + 1];
					}

					bytes = ascii;
                }

                // Encoding.ASCII turns any byte above 0x7F into '?'.
                char[] chars = Encoding.ASCII.GetChars(bytes);
				_names[j] = new string(chars);
			}
		}
	}
}
