/*
 * Holds the settings for list bullets: a bullet type, a template string and a text style. Template
 * and style are kept non-null by both the constructor and the setters.
 */
using System;
using System.Xml.Serialization;
using Obmevel.Report.Text;

namespace Obmevel.Report.List
{
	public class Bullets
	{
		private BulletType _type;
		private string _template;
		private Style _style;

		/// <summary>
		/// Defaults the template to "{0}" and passes it to the full constructor, which applies the
		/// null checks.
		/// </summary>
		public Bullets(BulletType type, Style style) : this(type, "{0}", style)
		{
		}

        public Bullets(BulletType type, string template, Style style)
        {
            if (template == null)
                throw new ArgumentNullException("template");

            if (style == null)
                throw new ArgumentNullException("style");

            _type = type;
            _template = template;
            _style = style;
        }
		
		/// <summary>
		/// Type has no check, so any BulletType value, including an undefined one, is accepted.
		/// </summary>
		public BulletType Type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		public string Template
		{
			get { return _template; }
			set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                _template = value; 
            }
		}

		public Style Style
		{
			get { return _style; }
			set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                _style = value;     
            }
		}
	}
}
