/*
 * Records one reference from a page to another resource, with its URL, type, tooltip, content
 * type, availability, depth and whether it points outside the site, and orders references by Name.
 */
using System;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteReference : IComparable
    {
        private string mName;
        private string mTooltip;
        private string mReferenceType;
        /// <summary>
        /// Decides whether WebsitePage lists this reference under InternalLinks or under
        /// ExternalLinks.
        /// </summary>
        private bool mExternal;
        private bool mNotAvailable;
        private string mContentType;
        private int mDepth;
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

        public string ContentType
        {
            get { return mContentType; }
            set { mContentType = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Tooltip
        {
            get { return mTooltip; }
            set { mTooltip = value; }
        }

        public string ReferenceType
        {
            get { return mReferenceType; }
            set { mReferenceType = value; }
        }

        public bool External
        {
            get { return mExternal; }
            set { mExternal = value; }
        }

        /// <summary>
        /// The progress depth of this URL from the entry point.
        /// </summary>
        public int Depth
        {
            get { return mDepth; }
            set { mDepth = value; }
        }

		#region IComparable Members

		/// <summary>
		/// Used to sort references.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			// The argument checks run in the order null, wrong type, unnamed, so each failure
			// reports its own exception type.
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			WebsiteReference reference = obj as WebsiteReference;
			if (reference == null)
			{
				throw new ArgumentException("Must be of type WebsiteReference.", "obj");
			}

			// Name is compared directly, without a SortName property. For example, "contact"
			// against "about" gives a positive result, so about sorts first. An unnamed reference
			// on either side throws instead of sorting to one end.
			if ((this.Name == null) || (reference.Name == null))
			{
				throw new InvalidOperationException("Cannot compare unnamed objects.");
			}

			return this.Name.CompareTo(reference.Name);
		}

		#endregion
    }
}
