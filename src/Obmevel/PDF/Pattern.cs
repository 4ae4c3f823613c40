using System;
using Obmevel.Graphics;

namespace Obmevel.PDF
{
	internal class Pattern : Object
	{
		protected int _index;
		protected Matrix _matrix;

		public Pattern(int index)
		{
			_index = index;
			_matrix = new Matrix();
		}

		public Matrix Matrix
		{
			set { _matrix = value; }
		}

		/// <summary>
		/// The index forms the resource name, so index 3 gives "P3". The matrix can only be set
		/// here.
		/// </summary>
		public string ResourceName()
		{
			return "P" + _index.ToString();
		}
	}
}
