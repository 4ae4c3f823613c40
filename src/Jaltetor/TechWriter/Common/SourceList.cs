/*
 * Offers the names of the project's sources as the standard values of a string property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jaltetor.TechWriter.Common
{
	public class SourceList : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive, so only the listed source names can be picked, not free text.
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<string> names = new List<string>();
			// With no context, an instance that is not a Content, or no settings, the list is
			// empty.
			Content content = (context == null) ? null : context.Instance as Content;
			if (content != null && content.Settings != null)
			{
				foreach (Source source in content.Settings.Sources)
				{
					names.Add(source.Name);
				}
			}
			return new StandardValuesCollection(names);
		}
	}
}
