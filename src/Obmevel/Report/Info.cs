/*
 * Keeps report document properties behind IInfo: settable strings such as title, author and
 * company, creation and modification times, and a dictionary of custom properties. AddProperty is
 * the checked way to add an entry: it rejects nulls and replaces any existing value.
 */
using System;
using System.Collections.Generic;

namespace Obmevel.Report
{
	internal class Info : IInfo
	{
		private string _title;
		private string _subject;
		private string _author;
		private string _manager;
		private string _company;
		private string _copyright;
		private string _category;
		private string _keywords;
		private string _comments;
		private string _creator;
		
		private DateTime _created;
		private DateTime _modified;

		private Dictionary<string, string> _properties;

		#region Constructors

		public Info()
		{
			// Both times default to the local time at construction; nothing here updates Modified
			// when a property changes.
			_created = DateTime.Now;
			_modified = DateTime.Now;
			_properties = new Dictionary<string, string>();
		}

		#endregion

		#region IInfo

		public string Title
		{
			set
			{
				_title = value;
			}
			get
			{
				return _title;
			}
		}

		public string Subject
		{
			set
			{
				_subject = value;
			}
			get
			{
				return _subject;
			}
		}

		public string Author
		{
			set
			{
				_author = value;
			}
			get
			{
				return _author;
			}
		}

		public string Manager
		{
			set
			{
				_manager = value;
			}
			get
			{
				return _manager;
			}
		}

		public string Company
		{
			set
			{
				_company = value;
			}
			get
			{
				return _company;
			}
		}

		public string Copyright
		{
			set
			{
				_copyright = value;
			}
			get
			{
				return _copyright;
			}
		}

		public string Category
		{
			set
			{
				_category = value;
			}
			get
			{
				return _category;
			}
		}

		public string Keywords
		{
			set
			{
				_keywords = value;
			}
			get
			{
				return _keywords;
			}
		}

		public string Comments
		{
			set
			{
				_comments = value;
			}
			get
			{
				return _comments;
			}
		}

		public string Creator
		{
			set
			{
				_creator = value;
			}
			get
			{
				return _creator;
			}
		}

		public DateTime Created
		{
			set
			{
				_created = value;
			}
			get
			{
				return _created;
			}
		}

		public DateTime Modified
		{
			set
			{
				_modified = value;
			}
			get
			{
				return _modified;
			}
		}

		#endregion

		/// <summary>
		/// Returns the live dictionary, so values stored through it skip AddProperty's null check.
		/// </summary>
		public Dictionary<string, string> Properties
		{
			get
			{
				return _properties;
			}
		}

		public void AddProperty(string name, string value)
		{
			// A null name or value throws before the dictionary changes.
			if(name == null)
			{
				throw new ArgumentNullException("name");
			}
			if(value == null)
			{
				throw new ArgumentNullException("value");
			}
			// An existing name is overwritten, not rejected: adding ("Rev", "1") and then ("Rev",
			// "2") leaves "2".
			if(_properties.ContainsKey(name) == false)
			{
				_properties.Add(name, value);
			}
			else
			{
				_properties[name] = value;
			}
		}
	}
}
