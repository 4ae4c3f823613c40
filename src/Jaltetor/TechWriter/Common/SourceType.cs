/*
 * Describes a kind of source a user can add to a project: its name, description, comment model,
 * icon, the Source class that reads it and the element name its sources are saved under.
 */
using System;
using System.Drawing;

namespace Jaltetor.TechWriter.Common
{
	public class SourceType
	{
		private string mName;
		private string mDescription;
		private string mModel;
		private Type mProviderType;
		private string mTag;
		private Image mIcon;

		/// <summary>
		/// The key of the type in the factory's list: its name.
		/// </summary>
		public string Id
		{
			get { return mName; }
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string Description
		{
			get { return mDescription; }
			set { mDescription = value; }
		}

		public string Model
		{
			get { return mModel; }
			set { mModel = value; }
		}

		public Type ProviderType
		{
			get { return mProviderType; }
			set { mProviderType = value; }
		}

		public string Tag
		{
			get { return mTag; }
			set { mTag = value; }
		}

		public Image Icon
		{
			get { return mIcon; }
			set { mIcon = value; }
		}
	}
}
