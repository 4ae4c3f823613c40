/*
 * Holds the document information entries: six text fields, creation and modification dates, and
 * any extra name/string pairs. Write puts them into one dictionary object. Empty text fields are
 * skipped, and CreationDate is always present. ModDate appears only when Modified is later than
 * Created. Extra pairs added through AddProperty follow the standard keys.
 */
using System;

namespace Obmevel.PDF
{
    internal class Info : Object
    {
        private string _author;
        private string _creator;
        private string _producer;
        private string _title;
        private string _subject;
        private string _keywords;
        private DateTime _created;
        private DateTime _modified;
        /// <summary>
        /// Collects AddProperty pairs. They are kept apart from the standard fields and copied into
        /// a fresh dictionary on each Write.
        /// </summary>
        private Obmevel.PDF.Atoms.Dictionary _dictionary;

        public Info()
        {
            // Both dates start at construction time. Setting Created or Modified later replaces
            // them.
            this._created = DateTime.Now;
            this._modified = DateTime.Now;

            this._dictionary = new Obmevel.PDF.Atoms.Dictionary();
        }

        #region Properties

        public string Author
        {
            set
            {
                this._author = value;
            }
            get
            {
                return this._author;
            }
        }

        public string Creator
        {
            set
            {
                this._creator = value;
            }
            get
            {
                return this._creator;
            }
        }

        public string Producer
        {
            set
            {
                this._producer = value;
            }
            get
            {
                return this._producer;
            }
        }

        public string Title
        {
            set
            {
                this._title = value;
            }
            get
            {
                return this._title;
            }
        }

        public string Subject
        {
            set
            {
                this._subject = value;
            }
            get
            {
                return this._subject;
            }
        }

        public string Keywords
        {
            set
            {
                this._keywords = value;
            }
            get
            {
                return this._keywords;
            }
        }

        public DateTime Created
        {
            set
            {
                this._created = value;
            }
            get
            {
                return this._created;
            }
        }

        public DateTime Modified
        {
            set
            {
                this._modified = value;
            }
            get
            {
                return this._modified;
            }
        }

        #endregion

        /// <summary>
        /// Each call adds one entry whose value is written as a PDF string. It appears after the
        /// standard keys when Write runs.
        /// </summary>
        public void AddProperty(string name, string value)
        {
            this._dictionary.Add(new Obmevel.PDF.Atoms.Name(name), new Obmevel.PDF.Atoms.String(value));
        }

        #region Write methods

        public override void Write(Writer writer)
        {
            writer.Write(this._id);
            writer.Write(" 0 obj");
            writer.Write('\n');

            Obmevel.PDF.Atoms.Dictionary dictionary = new Obmevel.PDF.Atoms.Dictionary();
            dictionary.WrapBound = 1;

            // Null and empty strings both leave their key out of the dictionary.
            if (!String.IsNullOrEmpty(this._author))
                dictionary.Add(new Obmevel.PDF.Atoms.Name("Author"), new Obmevel.PDF.Atoms.String(this._author));

            if (!String.IsNullOrEmpty(this._creator))
                dictionary.Add(new Obmevel.PDF.Atoms.Name("Creator"), new Obmevel.PDF.Atoms.String(this._creator));

            if (!String.IsNullOrEmpty(this._producer))
                dictionary.Add(new Obmevel.PDF.Atoms.Name("Producer"), new Obmevel.PDF.Atoms.String(this._producer));

            if (!String.IsNullOrEmpty(this._title))
                dictionary.Add(new Obmevel.PDF.Atoms.Name("Title"), new Obmevel.PDF.Atoms.String(this._title));

            if (!String.IsNullOrEmpty(this._subject))
                dictionary.Add(new Obmevel.PDF.Atoms.Name("Subject"), new Obmevel.PDF.Atoms.String(this._subject));

			if (!String.IsNullOrEmpty(this._keywords))
				dictionary.Add(new Obmevel.PDF.Atoms.Name("Keywords"), new Obmevel.PDF.Atoms.String(this._keywords));

            // CreationDate is written unconditionally, since _created is a DateTime and always has
            // a value.
            dictionary.Add(new Obmevel.PDF.Atoms.Name("CreationDate"), new Obmevel.PDF.Atoms.Date(this._created));

            // ModDate is written only when Modified is strictly later than Created. An equal or
            // earlier value omits it.
            if (this._modified.CompareTo(this._created) > 0)
                dictionary.Add(new Obmevel.PDF.Atoms.Name("ModDate"), new Obmevel.PDF.Atoms.Date(this._modified));

            // Custom entries are appended last, after the standard keys.
            foreach (Obmevel.PDF.Atoms.Dictionary.Entry entry in this._dictionary)
                dictionary.Add(entry);

            dictionary.Write(writer);
            writer.Write('\n');

            writer.Write("endobj");
            writer.Write('\n');
        }

        #endregion
    }
}
