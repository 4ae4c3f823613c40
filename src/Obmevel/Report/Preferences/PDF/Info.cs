/*
 * PDF document-information settings: which of the report's people is written as the author, and
 * whether the creator is written at all. By default the author is the report's author and the
 * creator is shown.
 */
namespace Obmevel.Report.Preferences.PDF
{
	internal class Info:IInfo
	{
		private AuthorType _authorType;
		private bool _showCreator;

		public Info()
		{
			_authorType=AuthorType.Author;
			_showCreator=true;
		}

		public AuthorType AuthorType
		{
			get
			{
				return _authorType;
			}
			set
			{
				_authorType=value;
			}
		}

		public bool ShowCreator
		{
			get
			{
				return _showCreator;
			}
			set
			{
				_showCreator=value;
			}
		}
	}
}
