/*
 * Wraps one string of a list as an object with a Text property, so a DataGridView column with
 * DataPropertyName "Text" can show and edit it. Setting Text raises PropertyChanged, so a grid
 * bound through StringListBinder shows text set in code.
 */
using System;
using System.ComponentModel;

namespace Jaltetor.TechWriter.Common
{
	public class StringBinder : INotifyPropertyChanged
	{
		private string mText;

		public event PropertyChangedEventHandler PropertyChanged;

		public StringBinder() : this(string.Empty)
		{
		}

		public StringBinder(string text)
		{
			mText = text;
		}

		public string Text
		{
			get { return mText; }
			set
			{
				mText = value;
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("Text"));
				}
			}
		}
	}
}
