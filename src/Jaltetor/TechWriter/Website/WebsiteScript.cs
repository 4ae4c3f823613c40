/*
 * Describes one script file found on the site: its URL, language, file length, modification stamp,
 * availability, and DocBook description and remarks. As with pages, Name is the key for
 * ListToDictionary, the sort key for CompareTo and the source of the fallback Title. A script must
 * therefore be named before it is indexed or sorted. Title and Exclude are XmlIgnore and are not
 * kept across XML serialization.
 */
using System;
using System.Collections.Generic;
using Jaltetor.TechWriter.Common;
using System.Xml.Serialization;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteScript : IDescribable, IComparable
    {
        private string mName;
        private string mTitle;
        private DocBookFragment mDescription;
        private DocBookFragment mRemarks;
        private string mLastModified;
        private bool mExclude;
        /// <summary>
        /// The file size is held as a long, so lengths beyond the int range are kept.
        /// </summary>
        private long mFileLength;
        private string mScriptLanguage;
        private bool mNotAvailable;
        private string mUrl;

        public string Url
        {
          get { return mUrl; }
          set { mUrl = value; }
        }

        public bool NotAvailable
        {
            get { return mNotAvailable; }
            set { mNotAvailable = value; }
        }

        public string ScriptLanguage
        {
            get { return mScriptLanguage; }
            set { mScriptLanguage = value; }
        }

        public long FileLength
        {
            get { return mFileLength; }
            set { mFileLength = value; }
        }

        public string LastModified
        {
            get { return mLastModified; }
            set { mLastModified = value; }
        }

        public string Name
        {
            get
            {
                return mName;
            }

            set
            {
                mName = value;
            }
        }

		/// <summary>
		/// Used to make it possible to compare this object to others
		/// of the same type
		/// </summary>
		[XmlIgnore]
		public string SortName
		{
			get
			{
				return mName;
			}
		}

		public DocBookFragment Description
		{
			get { return mDescription; }
			set { mDescription = value; }
		}
    
		public DocBookFragment Remarks
		{
			get { return mRemarks; }
			set { mRemarks = value; }
		}
    
		/// <summary>
		/// The title is generated from the list name or derived from it.
		/// </summary>
		[XmlIgnore]
		public string Title
		{
			get
			{
				// An assigned title takes precedence. Otherwise the title is derived from Name
				// under the Scripts heading on each read, so assigning null switches back to the
				// derived form.
				if (mTitle == null)
				{
					return Common.Content.FormatItemTitle("Scripts", Name);
				}
				else
				{
					return mTitle;
				}
			}
			set
			{
				mTitle = value;
			}
		}

		/// <summary>
		/// Whether exclude this item from output.
		/// </summary>
		[XmlIgnore]
		public bool Exclude
		{
			get { return mExclude; }
			set { mExclude = value; }
		}

		/// <summary>
		/// Provides a faster lookup of the list items
		/// </summary>
		public static Dictionary<string, WebsiteScript> ListToDictionary(List<WebsiteScript> scripts)
		{
			if (scripts == null)
			{
				throw new ArgumentNullException("scripts");
			}

			Dictionary<string, WebsiteScript> dict = new Dictionary<string, WebsiteScript>();
			// A second script with a name already used aborts the conversion with
			// InvalidOperationException; for example, two entries both named menu.js. A null Name
			// makes ContainsKey throw ArgumentNullException.
			foreach(WebsiteScript script in scripts)
			{
				if (! dict.ContainsKey(script.Name))
				{
					dict.Add(script.Name, script);
				}
				else
				{
					throw new InvalidOperationException(string.Format("Attempted to add more than one script with the same name, '{0}', to the collection.", script.Name));
				}
			}

			return dict;
		}

		#region IComparable Members

		/// <summary>
		/// Used to sort scripts.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			WebsiteScript script = obj as WebsiteScript;
			if (script == null)
			{
				throw new ArgumentException("Must be of type WebsiteScript.", "obj");
			}

			// This check is reached only when obj is a WebsiteScript. Two named scripts compare by
			// the culture-sensitive string order of SortName, so app.js comes before menu.js.
			if ((this.Name == null) || (script.Name == null))
			{
				throw new InvalidOperationException("Cannot compare unnamed objects.");
			}

			return this.SortName.CompareTo(script.SortName);
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a shallow copy of this object.
		/// </summary>
		/// <returns>IDescribable</returns>
		public IDescribable Clone()
		{
			// The copy is shallow: the clone holds the same DocBookFragment instances for
			// Description and Remarks, so editing a fragment through one copy affects both.
			return this.MemberwiseClone() as IDescribable;
		}

		#endregion
    }
}
