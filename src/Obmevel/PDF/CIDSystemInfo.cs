using System;

using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
    internal class CIDSystemInfo : Object
    {
        /// <summary>
        /// The name of this character collection.  
        /// </summary>
        private string _registry;
        /// <summary>
        /// Ordering.
        /// </summary>
        private string _ordering;
        /// <summary>
        /// The supplement number of the character collection.
        /// </summary>
        private int _supplement;

        /// <summary>
        /// The name of this character collection.  
        /// </summary>
        public string Registry
        {
            get
            {
                return _registry;
            }
            set
            {
                _registry = value;
            }
        }

        /// <summary>
        /// Ordering.
        /// </summary>
        public string Ordering
        {
            get
            {
                return _ordering;
            }
            set
            {
                _ordering = value;
            }
        }

        /// <summary>
        /// The supplement number of the character collection.
        /// </summary>
        public int Supplement
        {
            get
            {
                return _supplement;
            }
            set
            {
                _supplement = value;
            }
        }

        /// <summary>
        /// Writes CIDSystemInfo dictionary content to PDF document writer
        /// </summary>
        /// <param name="writer">Writer object</param>
        public override void Write(Writer writer)
        {
            writer.Write(_id);
            writer.Write(" 0 obj");
            writer.Write((byte)0x0A);

            Atoms.Dictionary dictionary = new Atoms.Dictionary();
            dictionary.WrapBound = 1;

            if (!string.IsNullOrEmpty(_registry))
                dictionary.Add(new Name("Registry"), new Obmevel.PDF.Atoms.String(_registry));

            if (!string.IsNullOrEmpty(_ordering))
                dictionary.Add(new Name("Ordering"), new Obmevel.PDF.Atoms.String(_ordering));
            
            dictionary.Add(new Name("Supplement"), new Integer(_supplement));

            dictionary.Write(writer);

            writer.Write((byte)0x0A);
            writer.Write("endobj");
            writer.Write((byte)0x0A);
        }
    }
}
