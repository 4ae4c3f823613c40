/*
 * Holds the descriptive record for one image used by a website: its name, URL, byte length,
 * content and image type, pixel height and width, thumbnail id, last-modified text and DocBook
 * description and remarks. Records can be sorted by name, gathered into a name-keyed dictionary,
 * and shallow-copied. Most properties are plain field-backed values persisted by XmlSerializer,
 * while Title, SortName and Exclude are marked XmlIgnore and stay out of the XML.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Collections.Generic;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteImage : IDescribable, IComparable
    {
		private string mName;
        private string mTitle;
		private DocBookFragment mDescription;
		private DocBookFragment mRemarks;
		private string mLastModified;
		private bool mExclude;
		private string mContentType;
		private string mImageType;
		private int mHeight;
		private int mWidth;
		private string mThumbnailId;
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
		/// With no title set, the getter builds one from the "Images" category and Name through
		/// Content.FormatItemTitle. Setting null brings that fallback back.
		/// </summary>
		[XmlIgnore]
		public string Title
		{
            get
            {
                if (mTitle == null)
                    return Content.FormatItemTitle("Images", Name);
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

		public string ContentType
		{
			get { return mContentType; }
			set { mContentType = value; }
		}

		public string ImageType
		{
			get { return mImageType; }
			set { mImageType = value; }
		}

		/// <summary>
		/// Height and Width are plain ints that default to 0 until assigned, and no range is
		/// enforced on them.
		/// </summary>
		public int Height
		{
			get { return mHeight; }
			set { mHeight = value; }
		}

		public int Width
		{
			get { return mWidth; }
			set { mWidth = value; }
		}

		/// <summary>
		/// Stored as a string id only; nothing in this class resolves or validates it.
		/// </summary>
		public string ThumbnailId
		{
			get { return mThumbnailId; }
			set { mThumbnailId = value; }
		}

		/// <summary>
		/// Walks the list in order, adding each image under its Name. A second image with the same
		/// name aborts with InvalidOperationException that quotes the name. A null Name makes
		/// Dictionary.ContainsKey throw ArgumentNullException. An empty list returns an empty
		/// dictionary.
		/// </summary>
		public static Dictionary<string, WebsiteImage> ListToDictionary(List<WebsiteImage> images)
		{
			if (images == null)
				throw new ArgumentNullException("images");

			Dictionary<string, WebsiteImage> dictionary = new Dictionary<string, WebsiteImage>();

			foreach (WebsiteImage image in images)
			{
				if (!dictionary.ContainsKey(image.Name))
					dictionary.Add(image.Name, image);
				else
					throw new System.InvalidOperationException(string.Format(
						"Attempted to add more than one image with the same name, '{0}', to the collection.",
						image.Name));
			}

			return dictionary;
		}

        #region IComparable Members

        /// <summary>
        /// Sorts by SortName, which is just Name, using culture-sensitive string.CompareTo. A null
        /// argument, a non-WebsiteImage argument, or a null name on either side throws instead of
        /// producing an ordering.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            WebsiteImage image = obj as WebsiteImage;
            if (image == null)
                throw new ArgumentException("Must be of type WebsiteImage.", "obj");

            if (Name == null || image.Name == null)
            {
                throw new System.InvalidOperationException("Cannot compare unnamed objects.");
            }

            return SortName.CompareTo(image.SortName);
        }


        /// <summary>
        /// A shallow copy: value fields are duplicated, but Description and Remarks still point at
        /// the same DocBookFragment objects as the original.
        /// </summary>
        public IDescribable Clone()
        {
            return MemberwiseClone() as IDescribable;
        }
        #endregion

    }
}
