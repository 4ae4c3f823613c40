/*
 * XPS document-information settings: which of the report's people is written as the creator; by
 * default the report's creator.
 */
namespace Obmevel.Report.Preferences.XPS
{
	internal class Info:IInfo
	{
		private CreatorType _creatorType;

		public Info()
		{
			_creatorType=CreatorType.Creator;
		}

		public CreatorType CreatorType
		{
			get
			{
				return _creatorType;
			}
			set
			{
				_creatorType=value;
			}
		}
	}
}
