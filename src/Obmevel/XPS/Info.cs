/*
 * Holds document properties for XPS output: settable string fields, creation and modification
 * times, and a dictionary of named custom properties. No field is validated, so any string may be
 * null.
 */
using System;
using System.Collections.Generic;

namespace Obmevel.XPS
{
	internal class Info
	{
		private string _category;
		private string _creator;
		private string _title;
		private string _subject;
		private string _description;
		private string _keywords;
		private string _language;
		private string _content;
		private string _status;
		private string _version;
		private string _identifier;
		
		private DateTime _created;
		private DateTime _modified;

		private Dictionary<string, string> _properties;

		public Info()
		{
			// Both times default to the local time at construction; the two DateTime.Now calls may
			// differ by a tick.
			_created = DateTime.Now;
			_modified = DateTime.Now;
			// 10 is only the initial capacity; the dictionary grows as entries are added.
			_properties = new Dictionary<string, string>(10);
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

		public string Description
		{
			set
			{
				_description = value;
			}
			get
			{
				return _description;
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

		public string Language
		{
			set
			{
				_language = value;
			}
			get
			{
				return _language;
			}
		}

		public string Content
		{
			set
			{
				_content = value;
			}
			get
			{
				return _content;
			}
		}

		public string Status
		{
			set
			{
				_status = value;
			}
			get
			{
				return _status;
			}
		}

		public string Version
		{
			set
			{
				_version = value;
			}
			get
			{
				return _version;
			}
		}

		public string Identifier
		{
			set
			{
				_identifier = value;
			}
			get
			{
				return _identifier;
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

		/// <summary>
		/// Returns the live dictionary, so callers can change entries directly without going
		/// through AddProperty.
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
			// Dictionary.Add throws ArgumentException on a duplicate name and
			// ArgumentNullException on a null name. Unlike the report Info, an existing entry is
			// not replaced.
			_properties.Add(name, value);
		}
	}
}
