/*
 * Describes one form control by its name, type, id, label, description and a derived title, and
 * gives lists of such elements name-keyed lookup, ordering and copying. Name drives three things:
 * the fallback Title, the dictionary key in ListToDictionary and the sort order in CompareTo. An
 * element with a null Name can therefore be stored, but it cannot be keyed or sorted. Title and
 * Exclude are marked XmlIgnore, so only the other public properties survive an XML round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteFormElement : IDescribable, IComparable
    {
        private string mName;
		private string mTitle;
		private DocBookFragment mDescription;
        private string mLastModified;
		private bool mExclude;
        private string mElementType;
        private string mId;
        private string mLabel;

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

        public string ElementType
        {
            get { return mElementType; }
            set { mElementType = value; }
        }

        public string Id
        {
            get { return mId; }
            set { mId = value; }
        }

        public string Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }


        /// <summary>
        /// The title is generated from the list name or derived from it.
        /// </summary>
        [XmlIgnore]
        public string Title
        {
            get
            {
                // An assigned title wins. While mTitle is null, the title is rebuilt from Name on
                // every read under the Form Elements heading, so renaming changes it and assigning
                // null brings the fallback back.
                if (mTitle == null)
                {
                    return Common.Content.FormatItemTitle("Form Elements", Name);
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
		public static Dictionary<string, WebsiteFormElement> ListToDictionary(List<WebsiteFormElement> elements)
		{
			if (elements == null)
			{
				throw new ArgumentNullException("elements");
			}

			Dictionary<string, WebsiteFormElement> dict = new Dictionary<string,WebsiteFormElement>();
			// Any repeated name aborts the whole conversion instead of keeping one entry; for
			// example, the names a, b, a throw on the third item. A null Name makes the
			// dictionary's ContainsKey throw ArgumentNullException.
			foreach(WebsiteFormElement element in elements)
			{
				if (! dict.ContainsKey(element.Name))
				{
					dict.Add(element.Name, element);
				}
				else
				{
					throw new InvalidOperationException(string.Format("Attempted to add more than one element with the same name, '{0}', to the collection.", element.Name));
				}
			}

			return dict;
		}

		#region IComparable Members

		/// <summary>
		/// Used to sort elements.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			WebsiteFormElement element = obj as WebsiteFormElement;
			if (element == null)
			{
				throw new ArgumentException("Must be of type WebsiteFormElement.", "obj");
			}

			// This check runs after the type test, so a wrong argument type is reported first.
			// With both names set, for example "email" against "name", the result is negative and
			// email sorts first.
			if ((this.Name == null) || (element.Name == null))
			{
				throw new InvalidOperationException("Cannot compare unnamed objects.");
			}

			return this.SortName.CompareTo(element.SortName);
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a shallow copy of this object.
		/// </summary>
		/// <returns>IDescribable</returns>
		public IDescribable Clone()
		{
			// MemberwiseClone copies field references, so the clone shares the same
			// DocBookFragment description object with the original.
			return this.MemberwiseClone() as IDescribable;
		}

		#endregion
    }
}
