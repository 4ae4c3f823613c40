/*
 * A PDF date, written as the string (D:YYYYMMDDHHmmSS+HH'mm') in local time with its offset from
 * UTC. It goes out through String, so it is encrypted like any other string.
 */
using System;

namespace Obmevel.PDF.Atoms
{
	internal class Date : IAtom
	{
		private DateTime _value;

		public Date(DateTime value)
		{
			_value = value;
		}

		public void Write(Writer writer)
		{
			TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(_value);
			string text = "D:" + _value.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
			if (offset == TimeSpan.Zero)
				text += "Z";
			else
				text += (offset < TimeSpan.Zero ? "-" : "+") + Math.Abs(offset.Hours).ToString("00") + "'" + Math.Abs(offset.Minutes).ToString("00") + "'";
			new String(text).Write(writer);
		}
	}
}
