/*
 * One image of a project's image cache: the key the project refers to it by, the group and name it
 * is listed under, and Id, the name of its file in the cache and in the zipped project.
 */
namespace Jaltetor.TechWriter.Common
{
	public class ImageFile
	{
		private string mKey;
		private string mGroup;
		private string mName;
		private string mId;

		public ImageFile()
		{
		}

		public ImageFile( string key, string group, string name, string id )
		{
			mKey = key;
			mGroup = group;
			mName = name;
			mId = id;
		}

		public string Key
		{
			get { return mKey; }
			set { mKey = value; }
		}

		public string Group
		{
			get { return mGroup; }
			set { mGroup = value; }
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string Id
		{
			get { return mId; }
			set { mId = value; }
		}
	}
}
