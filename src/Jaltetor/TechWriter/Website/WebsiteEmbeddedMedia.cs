/*
 * Holds the descriptive record for one media file embedded in a website: its name, URL, media
 * type, byte length, last-modified text and DocBook description and remarks. Instances can be
 * sorted by name, gathered into a name-keyed dictionary, and shallow-copied. Most properties are
 * plain field-backed values that XmlSerializer reads and writes, while Title, SortName and Exclude
 * carry XmlIgnore and are not persisted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Collections.Generic;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteEmbeddedMedia : IDescribable, IComparable
    {
		private string mName;
        private string mTitle;
        private string mMediaType;
		private DocBookFragment mDescription;
		private DocBookFragment mRemarks;
		private string mLastModified;
		private bool mExclude;
		private long mFileLength;
        private bool mNotAvailable;
        private string mUrl;

        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "Simplifies serialization.")]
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

		public string LastModified
		{
			get { return mLastModified; }
			set { mLastModified = value; }
		}

		public long FileLength
		{
			get { return mFileLength; }
			set { mFileLength = value; }
		}
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

		[XmlIgnore]
		public string SortName
		{ get { return mName; } }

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
		/// With no title set, the getter builds one from the "Embedded Media" category and Name
		/// through Content.FormatItemTitle. Assigning null restores that fallback.
		/// </summary>
		[XmlIgnore]
		public string Title
		{
			get
			{ 
				if(mTitle == null)
					return Content.FormatItemTitle("Embedded Media", Name);
				else
					return mTitle; 
			}

			set { mTitle = value; }
		}

		[XmlIgnore]
		public bool Exclude
		{
			get { return mExclude; }
			set { mExclude = value; }
		}

		public string MediaType
		{
			get { return mMediaType; }
			set { mMediaType = value; }
		}

		/// <summary>
		/// Builds a name-keyed lookup in list order, and an empty list gives an empty dictionary. A
		/// repeated name stops the build with InvalidOperationException naming the duplicate. A
		/// null Name makes Dictionary.ContainsKey throw ArgumentNullException, so every entry needs
		/// a distinct, non-null name.
		/// </summary>
		public static Dictionary<string, WebsiteEmbeddedMedia> ListToDictionary(List<WebsiteEmbeddedMedia> mediaFiles)
		{
			if (mediaFiles == null)
				throw new ArgumentNullException("mediaFiles");

			Dictionary<string, WebsiteEmbeddedMedia> dictionary = new Dictionary<string, WebsiteEmbeddedMedia>();

			foreach (WebsiteEmbeddedMedia media in mediaFiles)
			{
				if (!dictionary.ContainsKey(media.Name))
					dictionary.Add(media.Name, media);
				else
					throw new System.InvalidOperationException(string.Format(
						"Attempted to add more than one media with the same name, '{0}', to the collection.",
						media.Name));
			}

			return dictionary;
		}

        #region IComparable Members

        /// <summary>
        /// Orders by SortName, which is the raw Name, using culture-sensitive string.CompareTo. A
        /// null argument, an argument of another type, or an unnamed item on either side throws
        /// instead of sorting first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            WebsiteEmbeddedMedia media = obj as WebsiteEmbeddedMedia;
            if (media == null)
                throw new ArgumentException("Must be of type WebsiteMedia.", "obj");

            if (Name == null || media.Name == null)
            {
                throw new System.InvalidOperationException("Cannot compare unnamed objects.");
            }

            return SortName.CompareTo(media.SortName);
        }


        /// <summary>
        /// MemberwiseClone copies field values only, so the clone shares the same DocBookFragment
        /// instances for Description and Remarks.
        /// </summary>
        public IDescribable Clone()
        {
            return MemberwiseClone() as IDescribable;
        }
        #endregion

    }
}
