/*
 * Reader helpers that take attributes from the current XmlReader element, convert them to points,
 * colors, dates and so on, and store spacing, padding and background values in a
 * PropertyCollection under keys such as "Padding.Left". There are two kinds of Load methods: one
 * expands a shorthand value list, the other reads separate attributes under a path prefix.
 * Matching Get methods later build objects from those keys. They return null when no key is
 * stored, so "not set" stays distinct from zero.
 */
using System.Xml;
using Obmevel.Graphics;
using Obmevel.Report.Text;

namespace Obmevel.Report.IO
{
	internal partial class Reader
	{
		/// <summary>
		/// Returns an object if either side is stored, and the missing side defaults to 0.
		/// </summary>
		private HorizontalSpacings GetHorizontalSpacings(string category, PropertyCollection properties)
		{
			category += ".";
			if (properties.ContainsKey(category + "Left") || properties.ContainsKey(category + "Right"))
			{
				float left = properties.GetValue(category + "Left", 0F);
				float right = properties.GetValue(category + "Right", 0F);
				return new HorizontalSpacings(left, right);
			}
			return null;
		}

		/// <summary>
		/// One value sets both top and bottom. Two values set top, then bottom. Any other count
		/// stores nothing. Each value goes through ToPoints.
		/// </summary>
		private void LoadVerticalSpacings(string category, PropertyCollection properties, string[] values)
		{
			if (values == null || values.Length == 0)
			{
				return;
			}
			category += ".";
			switch (values.Length)
			{
				case 1:
					properties.SetValue(category + "Top", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Bottom", Utils.Converter.ToPoints(values[0]));
					break;
				case 2:
					properties.SetValue(category + "Top", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Bottom", Utils.Converter.ToPoints(values[1]));
					break;
			}
		}

		private void LoadVerticalSpacings(string category, string path, PropertyCollection properties)
		{
			category += ".";
			// With an empty path the attributes are read as plain "Top" and "Bottom". Otherwise
			// they are read as "path.Top" and "path.Bottom".
			if (path != "")
			{
				path += ".";
			}

			if (ContainsAttribute(path + "Top"))
			{
				properties.SetValue(category + "Top", GetAttribute(path + "Top", 0F));
			}
			if (ContainsAttribute(path + "Bottom"))
			{
				properties.SetValue(category + "Bottom", GetAttribute(path + "Bottom", 0F));
			}
		}

		private VerticalSpacings GetVerticalSpacings(string category, PropertyCollection properties)
		{
			category += ".";
			if (properties.ContainsKey(category + "Top") || properties.ContainsKey(category + "Bottom"))
			{
				float top = properties.GetValue(category + "Top", 0F);
				float bottom = properties.GetValue(category + "Bottom", 0F);
				return new VerticalSpacings(top, bottom);
			}
			return null;
		}

		/// <summary>
		/// One value sets all four sides. Two values set left and right from the first and top and
		/// bottom from the second. Four values set left, right, top, bottom in that order. Three or
		/// more than four values change nothing.
		/// </summary>
		private void LoadPaddings(string category, PropertyCollection properties, string[] values)
		{
			if (values == null || values.Length == 0)
			{
				return;
			}
			category += ".";
			switch (values.Length)
			{
				case 1:
					properties.SetValue(category + "Left", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Right", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Top", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Bottom", Utils.Converter.ToPoints(values[0]));
					break;
				case 2:
					properties.SetValue(category + "Left", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Right", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Top", Utils.Converter.ToPoints(values[1]));
					properties.SetValue(category + "Bottom", Utils.Converter.ToPoints(values[1]));
					break;
				case 4:
					properties.SetValue(category + "Left", Utils.Converter.ToPoints(values[0]));
					properties.SetValue(category + "Right", Utils.Converter.ToPoints(values[1]));
					properties.SetValue(category + "Top", Utils.Converter.ToPoints(values[2]));
					properties.SetValue(category + "Bottom", Utils.Converter.ToPoints(values[3]));
					break;
			}
		}

		private void LoadPaddings(string category, string path, PropertyCollection properties)
		{
			category += ".";
			if (path != "")
			{
				path += ".";
			}

			// Horizontal and Vertical are applied first so that a specific side attribute on the
			// same element overrides them. Example: Horizontal="4" Left="2" gives left 2 and right
			// 4.
			if (ContainsAttribute(path + "Horizontal"))
			{
				var value = GetAttribute(path + "Horizontal", 0F);
				properties.SetValue(category + "Left", value);
				properties.SetValue(category + "Right", value);
			}
			if (ContainsAttribute(path + "Vertical"))
			{
				var value = GetAttribute(path + "Vertical", 0F);
				properties.SetValue(category + "Top", value);
				properties.SetValue(category + "Bottom", value);
			}

			if (ContainsAttribute(path + "Left"))
			{
				properties.SetValue(category + "Left", GetAttribute(path + "Left", 0F));
			}
			if (ContainsAttribute(path + "Right"))
			{
				properties.SetValue(category + "Right", GetAttribute(path + "Right", 0F));
			}
			if (ContainsAttribute(path + "Top"))
			{
				properties.SetValue(category + "Top", GetAttribute(path + "Top", 0F));
			}
			if (ContainsAttribute(path + "Bottom"))
			{
				properties.SetValue(category + "Bottom", GetAttribute(path + "Bottom", 0F));
			}
		}

		/// <summary>
		/// Returns null only when none of the four side keys is stored. Unset sides default to 0.
		/// </summary>
		private Paddings GetPaddings(string category, PropertyCollection properties)
		{
			category += ".";
			if (
				properties.ContainsKey(category + "Left") ||
				properties.ContainsKey(category + "Right") ||
				properties.ContainsKey(category + "Top") ||
				properties.ContainsKey(category + "Bottom")
			)
			{
				float left = properties.GetValue(category + "Left", 0F);
				float right = properties.GetValue(category + "Right", 0F);
				float top = properties.GetValue(category + "Top", 0F);
				float bottom = properties.GetValue(category + "Bottom", 0F);
				return new Paddings(left, right, top, bottom);
			}
			return null;
		}

		/// <summary>
		/// The first value is split again and handled as a brush shorthand. An optional second
		/// value is stored as a drawing name, to be resolved later in GetBackground.
		/// </summary>
		private void LoadBackground(string category, PropertyCollection properties, string[] values)
		{
			if (values == null || values.Length == 0)
			{
				return;
			}

			string[] a = Utils.Converter.Split(values[0]);
			LoadBrush(category, properties, a);

			if (values.Length == 1)
			{
				return;
			}

			category += ".";
			properties.SetValue(category + "Drawing", values[1]);
		}

		private void LoadBackground(string category, string path, PropertyCollection properties)
		{
			LoadBrush(category, path, properties);
		}

		private Background GetBackground(string category, PropertyCollection properties)
		{
			Brush brush = GetBrush(category, properties);
			category += ".";
			IDrawing drawing = null;
			// A drawing name is resolved only through the report callback. Without a callback, a
			// stored name is ignored.
			if (_report.Callback != null)
			{
				string name = properties.GetValue(category + "Drawing", (string)null);
				if (name != null)
				{
					drawing = _report.Callback.OnDrawing(name);
				}
			}

			if (brush != null || drawing != null)
			{
				return new Background(brush, drawing);
			}

			return null;
		}

		/// <summary>
		/// Reads the current element's Style attribute. Styles defined in this reader take
		/// precedence over the callback. An unknown id, or no attribute, returns defaultValue,
		/// whereas GetStyle falls back to Text.DefaultStyle.
		/// </summary>
		private Style LoadStyle(Style defaultValue)
		{
			string id = _reader.GetAttribute("Style");
			if (id != null)
			{
				if (_styles.ContainsKey(id))
				{
					return _styles[id];
				}
				if (_report.Callback != null)
				{
					Style style = _report.Callback.GetStyle(id);
					if (style != null)
					{
						return style;
					}
				}
			}
			return defaultValue;
		}

		private Style GetStyle(string id)
		{
			if (id != null)
			{
				if (_styles.ContainsKey(id))
				{
					return _styles[id];
				}
				if (_report.Callback != null)
				{
					Style style = _report.Callback.GetStyle(id);
					if (style != null)
					{
						return style;
					}
				}
			}
			return Text.Text.DefaultStyle;
		}

		private Width LoadWidth(Width defaultValue)
		{
			string width = _reader.GetAttribute("Width");
			if (width != null)
			{
				// A trailing "%" makes a relative width: "50 %" is trimmed to "50" and parsed with
				// the converter's number format. Any other text is converted to points.
				if (width.EndsWith("%"))
				{
					width = width.Substring(0, width.Length - 1).Trim();
					return new RelativeWidth(System.Convert.ToSingle(width, Utils.Converter.NumberFormatInfo));
				}
				return new DirectWidth(Utils.Converter.ToPoints(width));
			}

			return defaultValue;
		}

		private Height LoadHeight(Height defaultValue)
		{
			string height = _reader.GetAttribute("Height");
			if (height != null)
			{
				if (height.EndsWith("%"))
				{
					height = height.Substring(0, height.Length - 1).Trim();
					return new RelativeHeight(System.Convert.ToSingle(height, Utils.Converter.NumberFormatInfo));
				}
				return new DirectHeight(Utils.Converter.ToPoints(height));
			}
			return defaultValue;
		}

		/// <summary>
		/// Skips text, comments and other nodes, and stops on the next start or end tag. Returns
		/// false once the reader reaches the end of input.
		/// </summary>
		private bool Next()
		{
			while (!_reader.EOF)
			{
				_reader.Read();
				if (_reader.NodeType == XmlNodeType.Element || _reader.NodeType == XmlNodeType.EndElement)
				{
					return true;
				}
			}
			return false;
		}

		private bool ContainsAttribute(string name)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The comparison uses the raw string, so a null value also matches an attribute that is
		/// absent.
		/// </summary>
		private bool ContainsAttribute(string name, string value)
		{
			if (value == _reader.GetAttribute(name))
			{
				return true;
			}
			return false;
		}

		private string GetAttribute(string name, string defaultValue)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				return value;
			}
			return defaultValue;
		}

		private int GetAttribute(string name, int defaultValue)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				// Convert.ToInt32 uses the current culture and throws on text that is not an
				// integer.
				return System.Convert.ToInt32(value);
			}
			return defaultValue;
		}

		private float GetAttribute(string name, float defaultValue)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				// The result is converted to points, so unit suffixes that ToPoints understands
				// are accepted here.
				return Utils.Converter.ToPoints(value);
			}
			return defaultValue;
		}

		private bool GetAttribute(string name, bool defaultValue)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				// Convert.ToBoolean accepts only "True" or "False", ignoring case, and throws on
				// anything else.
				return System.Convert.ToBoolean(value);
			}
			return defaultValue;
		}

		private System.DateTime GetAttribute(string name, System.DateTime defaultValue)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				return System.Convert.ToDateTime(value, Utils.Converter.DateTimeFormatInfo);
			}
			return defaultValue;
		}

		private Color GetAttribute(string name, Color defaultValue)
		{
			string value = _reader.GetAttribute(name);
			if (value != null)
			{
				Color color = Color.Parse(value);
				// If Color.Parse returns null for text it cannot parse, the default is used.
				if (color != null)
				{
					return color;
				}
			}
			return defaultValue;
		}
	}
}
