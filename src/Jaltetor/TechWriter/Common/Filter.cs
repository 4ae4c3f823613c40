/*
 * Includes or excludes the items of one type of a source whose names match a wildcard pattern,
 * where * stands for any run of characters and ? for one character; "*" with Exclude excludes
 * every item of the type.
 */
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Jaltetor.TechWriter.Common
{
	public class Filter
	{
		private FilterType mFilterType;
		private string mItemType;
		private string mPattern;

		public Filter()
		{
		}

		public Filter( string itemType, string pattern, FilterType filterType )
		{
			mItemType = itemType;
			mPattern = pattern;
			mFilterType = filterType;
		}

		public FilterType FilterType
		{
			get { return mFilterType; }
			set { mFilterType = value; }
		}

		public string ItemType
		{
			get { return mItemType; }
			set { mItemType = value; }
		}

		public string Pattern
		{
			get { return mPattern; }
			set { mPattern = value; }
		}

		/// <summary>
		/// The pattern as a regular expression matching a whole upper-case name, e.g. "*.htm?"
		/// gives "^.*\.HTM.$".
		/// </summary>
		[XmlIgnore]
		public string RegularExpressionPattern
		{
			get
			{
				return "^" + Regex.Escape( mPattern.ToUpper() ).Replace( @"\*", ".*" ).Replace( @"\?", "." ) + "$";
			}
		}
	}
}
