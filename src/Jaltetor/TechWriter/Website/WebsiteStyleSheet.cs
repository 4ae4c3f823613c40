/*
 * Holds one website style sheet's metadata: name, URL, file length, last-modified text,
 * availability flag and DocBook description and remarks. XmlSerializer persists all public
 * read-write properties except Title and Exclude. Title falls back to a value built by
 * Content.FormatItemTitle when none is set. ListToDictionary indexes a list of these by Name and
 * rejects duplicates. CompareTo orders them by SortName, and Clone makes shallow copies through
 * the IDescribable interface.
 */
using System;
using System.Xml.Serialization;
using Jaltetor.TechWriter.Common;
using System.Collections.Generic;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteStyleSheet : IDescribable, IComparable
    {

        private string mName;
        /// <summary>
        /// Null means no explicit title, which makes the Title getter compute one.
        /// </summary>
        private string mTitle;
        private DocBookFragment mDescription;
        private DocBookFragment mRemarks;
        private string mLastModified;
        private bool mExclude;
        private long mFileLength;
        private bool mNotAvailable;
        private string mUrl;

        public string Url
        {
            get
            {
                return mUrl;
            }
            set
            {
                mUrl = value;
            }
        }

        public bool NotAvailable
        {
            get
            {
                return mNotAvailable;
            }
            set
            {
                mNotAvailable = value;
            }
        }

        public long FileLength
        {
            get
            {
                return mFileLength;
            }
            set
            {
                mFileLength = value;
            }
        }

        public string LastModified
        {
            get
            {
                return mLastModified;
            }
            set
            {
                mLastModified = value;
            }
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
        /// Returns the raw Name, so sorting and naming always agree.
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
            get
            {
                return mDescription;
            }
            set
            {
                mDescription = value;
            }
        }

        public DocBookFragment Remarks
        {
            get
            {
                return mRemarks;
            }
            set
            {
                mRemarks = value;
            }
        }

        /// <summary>
        /// Not serialized, so a title set in code is lost on a round trip: after deserialization
        /// mTitle is null and the getter falls back.
        /// </summary>
        [XmlIgnore]
        public string Title
        {
            get
            {
                // Only null triggers the fallback; an empty string is returned as it is.
                if (mTitle == null)
                {
                    return Content.FormatItemTitle("Style Sheets", this.Name);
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
        /// Not serialized, so a deserialized instance always starts with Exclude false.
        /// </summary>
        [XmlIgnore()]
        public bool Exclude
        {
            get
            {
                return mExclude;
            }
            set
            {
                mExclude = value;
            }
        }

        public static Dictionary<string, WebsiteStyleSheet> ListToDictionary(List<WebsiteStyleSheet> styleSheets)
        {

            // Validate the parameters.
            if (styleSheets == null)
            {
                throw new ArgumentNullException("styleSheets");
            }

            // Create the output object.
            Dictionary<string, WebsiteStyleSheet> output
                    = new Dictionary<string, WebsiteStyleSheet>();

            // Add the style sheets to the dictionary.
            foreach (WebsiteStyleSheet styleSheet in styleSheets)
            {
                // A null Name makes ContainsKey throw ArgumentNullException. Keys use the default
                // ordinal comparer, so "site.css" and "Site.css" are separate entries.
                if (output.ContainsKey(styleSheet.Name) == false)
                {
                    output.Add(styleSheet.Name, styleSheet);
                }
                else
                {
                    // The first duplicate aborts the whole conversion, and no partial dictionary
                    // is returned.
                    throw new InvalidOperationException(
                            string.Format(
                                    "Attempted to add more than one style sheet with the same name, '{0}', to the collection.",
                                    styleSheet.Name));
                }
            }

            return output;
        }

        public int CompareTo(object obj)
        {

            // Validate the parameters.
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            WebsiteStyleSheet styleSheet = obj as WebsiteStyleSheet;
            if (styleSheet == null)
            {
                throw new ArgumentException("Must be of type WebsiteStyleSheet.", "obj");
            }
            // SortName is Name, so a null here would fail in the string comparison below. Both
            // sides are checked so the failure is the same either way round.
            if ((this.Name == null) || (styleSheet.Name == null))
            {
                throw new InvalidOperationException("Cannot compare unnamed objects.");
            }

            // string.CompareTo is culture-sensitive. For example, "base.css" against "print.css"
            // gives a negative result, so base.css sorts first.
            return this.SortName.CompareTo(styleSheet.SortName);
        }

        public IDescribable Clone()
        {
            // Shallow copy: Description and Remarks are shared by reference, so changing a
            // fragment through the clone also changes the original.
            return this.MemberwiseClone() as IDescribable;
        }
    }
}
