/*
 * Holds what is known about one crawled web page: metadata such as author, keywords and meta tags,
 * its content length, availability and depth, and its lists of scripts, style sheets, images,
 * media and links. Links is the one stored list of anchors. InternalLinks and ExternalLinks are
 * computed from it on each read by splitting on External, dropping repeated names and sorting with
 * WebsiteReference.CompareTo. Name is the key in ListToDictionary and the sort key in CompareTo,
 * and Title falls back to a value derived from Name. Each reference list is serialized as repeated
 * named elements without a wrapper element.
 */
using System;
using System.Collections.Generic;
using Jaltetor.TechWriter.Common;
using System.Xml.Serialization;

namespace Jaltetor.TechWriter.Website
{
    public class WebsitePage : IDescribable, IComparable
    {
        private string mName;
		private string mTitle;
		private string mPageTitle;
		private DocBookFragment mDescription;
		private DocBookFragment mRemarks;
		private bool mExclude;
        private string mAuthor;
        private string mLastModified;
        private string mKeywords;
        private List<string> mMetaTags;
        private string mDocType;
        private string mScreenShotId;
        /// <summary>
        /// The reference lists start empty, so callers can add items straight away. MetaTags has no
        /// initializer and stays null until it is assigned.
        /// </summary>
        private List<WebsiteReference> mStyleSheets = new List<WebsiteReference>();
        private List<WebsiteReference> mScripts = new List<WebsiteReference>();
        private List<WebsiteReference> mImages = new List<WebsiteReference>();
        private List<WebsiteReference> mMedia = new List<WebsiteReference>();
        private List<WebsiteReference> mLinks = new List<WebsiteReference>();
        private List<WebsiteFormElement> mFormElements = new List<WebsiteFormElement>();
        private long mFileLength;
        private bool mNotAvailable;
        private int mDepth;
        private string mUrl;

        public string Url
        {
          get { return mUrl; }
          set { mUrl = value; }
        }
        /// <summary>
        /// The backing field is mFileLength, but the value is exposed as ContentLength, and
        /// XmlSerializer uses that property name for the element.
        /// </summary>
        public long ContentLength
        {
            get { return mFileLength; }
            set { mFileLength = value; }
        }

        public bool NotAvailable
        {
            get { return mNotAvailable; }
            set { mNotAvailable = value; }
        }

        #region Content

        [XmlElement(typeof(WebsiteReference), ElementName = "Script")]
        public List<WebsiteReference> Scripts
        {
            get { return mScripts; }
            set { mScripts = value; }
        }

        [XmlElement(typeof(WebsiteReference), ElementName = "Link")]
        public List<WebsiteReference> Links
        {
            get { return mLinks; }
            set { mLinks = value; }
        }

        [XmlIgnore]
        public List<WebsiteReference> InternalLinks
        {
            get
            {
                // The dictionary serves only as a set of names already taken, so the first
                // internal reference with a given name is kept and later ones are skipped. For
                // example, Links c (internal), a (external), c (internal), b (internal) keeps c
                // and b, which sort to b, c.
                Dictionary<string, string> dict = new Dictionary<string, string>();
                List<WebsiteReference> list = new List<WebsiteReference>();
                // A null Links, which can come from the setter or from deserialization, yields an
                // empty list rather than an exception.
                if (this.Links != null)
                {
                    foreach (WebsiteReference reference in this.Links)
                    {
                        if (!(reference.External) &&
							! dict.ContainsKey(reference.Name))
                        {
                            dict.Add(reference.Name, null);
                            list.Add(reference);
                        }
                    }
                }
                // Every read builds a new list, so adding to or sorting the result leaves Links
                // unchanged. Names are non-null by this point because ContainsKey throws on a null
                // Name.
                list.Sort();
                return list;
            }
        }

        [XmlIgnore]
        public List<WebsiteReference> ExternalLinks
        {
            get
            {
                // Mirrors InternalLinks with the External test inverted, so a given reference
                // appears in exactly one of the two results.
                Dictionary<string, string> dict = new Dictionary<string, string>();
                List<WebsiteReference> list = new List<WebsiteReference>();
                if (this.Links != null)
                {
                    foreach (WebsiteReference reference in this.Links)
                    {
                        if (reference.External &&
							! dict.ContainsKey(reference.Name))
                        {
                            dict.Add(reference.Name, null);
                            list.Add(reference);
                        }
                    }
                }
                list.Sort();
                return list;
            }
        }

        [XmlElement(typeof(WebsiteReference), ElementName = "Media")]
        public List<WebsiteReference> Media
        {
            get { return mMedia; }
            set { mMedia = value; }
        }

        [XmlElement(typeof(WebsiteReference), ElementName = "Image")]
        public List<WebsiteReference> Images
        {
            get { return mImages; }
            set { mImages = value; }
        }

        [XmlElement(typeof(WebsiteReference), ElementName = "StyleSheet")]
        public List<WebsiteReference> StyleSheets
        {
            get { return mStyleSheets; }
            set { mStyleSheets = value; }
        }

        #endregion

        public string Keywords
        {
            get { return mKeywords; }
            set { mKeywords = value; }
        }

        /// <summary>
        /// Each string is written as its own MetaTag element directly under the page element.
        /// </summary>
        [XmlElement(typeof(string),ElementName="MetaTag")]
        public List<string> MetaTags
        {
            get { return mMetaTags; }
            set { mMetaTags = value; }
        }
        public string Author
        {
            get { return mAuthor; }
            set { mAuthor = value; }
        }

        public string LastModified
        {
            get { return mLastModified; }
            set { mLastModified = value; }
        }

        public string PageTitle
        {
            get { return mPageTitle; }
            set { mPageTitle = value; }
        }

        public string ScreenshotId
        {
            get { return mScreenShotId; }
            set { mScreenShotId = value; }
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
				// While no title has been assigned, it is derived from Name under the Pages
				// heading on every read. Because Title is XmlIgnore, a deserialized page always
				// starts on this fallback.
				if (mTitle == null)
				{
					return Common.Content.FormatItemTitle("Pages", Name);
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
        /// The progress depth of this URL from the entry point.
        /// </summary>
        public int Depth
        {
            get { return mDepth; }
            set { mDepth = value; }
        }

		/// <summary>
		/// Provides a faster lookup of the list items
		/// </summary>
		public static Dictionary<string, WebsitePage> ListToDictionary(List<WebsitePage> pages)
		{
			if (pages == null)
			{
				throw new ArgumentNullException("pages");
			}

			Dictionary<string, WebsitePage> dict = new Dictionary<string,WebsitePage>();
			// A repeated name throws instead of keeping either page; for example, two pages both
			// named index.html. On success the result has exactly one entry per input page.
			foreach(WebsitePage method in pages)
			{
				if (! dict.ContainsKey(method.Name))
				{
					dict.Add(method.Name, method);
				}
				else
				{
					throw new InvalidOperationException(string.Format("Attempted to add more than one page with the same name, '{0}', to the collection.", method.Name));
				}
			}

			return dict;
		}

		#region IComparable Members

		/// <summary>
		/// Used to sort pages.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			WebsitePage method = obj as WebsitePage;
			if (method == null)
			{
				throw new ArgumentException("Must be of type WebsitePage.", "obj");
			}

			// Both names must be set. The result is the culture-sensitive string comparison of
			// SortName, which is Name, so about.html sorts before index.html.
			if ((this.Name == null) || (method.Name == null))
			{
				throw new InvalidOperationException("Cannot compare unnamed objects.");
			}

			return this.SortName.CompareTo(method.SortName);
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a shallow copy of this object.
		/// </summary>
		/// <returns>IDescribable</returns>
		public IDescribable Clone()
		{
			// The copy is shallow: it shares the Links, Scripts and other lists and the
			// description fragments, so adding a link to the clone also adds it to the original.
			return this.MemberwiseClone() as IDescribable;
		}

		#endregion
    }
}
