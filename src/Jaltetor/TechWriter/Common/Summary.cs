/*
 * A stand-in item for an item-type node or a list topic: it carries the title and description that
 * annotate the list as a whole, and the items the list shows.
 */
using System;
using System.Collections.Generic;

namespace Jaltetor.TechWriter.Common
{
	public class Summary : IDescribable
	{
		private DocBookFragment mDescription;
		private string mTitle;
		private string mName;
		private List<IDescribable> mItems;

		public Summary(DocBookFragment description, string title, string name, List<IDescribable> items)
		{
			mDescription = description;
			mTitle = title;
			mName = name;
			mItems = items;
			if (mItems == null)
			{
				mItems = new List<IDescribable>();
			}
		}

		public DocBookFragment Description
		{
			get { return mDescription; }
			set { mDescription = value; }
		}

		public string Title
		{
			get { return mTitle; }
			set { mTitle = value; }
		}

		public string Name
		{
			get { return mName; }
		}

		/// <summary>
		/// The items of the list; the list templates enumerate them.
		/// </summary>
		public List<IDescribable> Items
		{
			get { return mItems; }
		}

		public bool Exclude
		{
			get { return false; }
		}

		public IDescribable Clone()
		{
			return MemberwiseClone() as IDescribable;
		}
	}
}
