/*
 * Design-time support for the single-length properties of Paddings and Spacings: the converter
 * reads a length as the report XML writes it ("12", "12pt", "16px", "240tw", "5mm") and shows it
 * in points; the editor is the plain text editor of the property grid.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using Obmevel.Utils;

namespace Obmevel.Report
{
	public class UnilinearValueConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return Converter.ToPoints(((string)value).Trim());
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is float)
				return Converter.ToString((float)value, 3);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	public class UnilinearValueEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.None;
		}
	}
}
