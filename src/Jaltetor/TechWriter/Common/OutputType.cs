/*
 * Describes a kind of output a user can add to a project: its name, description and icon, and the
 * Output class that builds it.
 */
using System;
using System.Drawing;

namespace Jaltetor.TechWriter.Common
{
	public class OutputType
	{
		private string mName;
		private string mDescription;
		private Image mIcon;
		private Type mOutputClass;

		public OutputType( string name, string description, Image icon, Type outputClass )
		{
			mName = name;
			mDescription = description;
			mIcon = icon;
			mOutputClass = outputClass;
		}

		public string Name
		{
			get { return mName; }
		}

		public string Description
		{
			get { return mDescription; }
		}

		public Image Icon
		{
			get { return mIcon; }
		}

		public Type OutputClass
		{
			get { return mOutputClass; }
		}

		/// <summary>
		/// Creates a new output of this type; the file name's extension is replaced by the type's own.
		/// </summary>
		public Output CreateOutput( string name, string fileName )
		{
			return ( Output )Activator.CreateInstance( mOutputClass, name, fileName );
		}
	}
}
