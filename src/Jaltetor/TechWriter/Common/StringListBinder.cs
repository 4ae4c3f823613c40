/*
 * Holds a copy of a list of strings as StringBinder items for a grid's DataSource. Edits in the
 * grid, AddNew and RemoveAt change only the copy; Unbind writes the texts back into a list,
 * replacing what it held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jaltetor.TechWriter.Common
{
	public class StringListBinder : BindingList<StringBinder>
	{
		public StringListBinder(List<string> list)
		{
			foreach (string text in list)
			{
				Add(new StringBinder(text));
			}
		}

		/// <summary>
		/// Replaces the contents of the list with the bound texts, in grid order.
		/// </summary>
		public void Unbind(List<string> list)
		{
			list.Clear();
			foreach (StringBinder item in this)
			{
				list.Add(item.Text);
			}
		}
	}
}
