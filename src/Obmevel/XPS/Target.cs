/*
 * Link destination: a point on an XPS page, named by its index and compared by page identity and
 * coordinates.
 */
namespace Obmevel.XPS
{
	internal class Target
	{
		private int _index;
		private Page _page;
		private float _x;
		private float _y; //в оригинальных координатах страницы

		public Target(int index,Page page,float x,float y)
		{
			_index=index;
			_page=page;
			_x=x;
			_y=y;
		}

		public Page Page
		{
			get
			{
				return _page;
			}
		}

		public float X
		{
			get
			{
				return _x;
			}
		}

		public float Y
		{
			get
			{
				return _y;
			}
		}

		public string ResourceName()
		{
			// E.g. index 3 gives "Target3".
			return "Target"+_index;
		}

//override
		public override int GetHashCode()
		{
			return _page.GetHashCode()^_x.GetHashCode()^_y.GetHashCode();
		}

		/// <summary>
		/// The index is ignored, so two targets at the same point of the same page object are equal
		/// and hash alike; the page is compared by reference.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj==null)
				return false;

			if (obj==this)
				return true;

			if (obj is Target)
			{
				Target target=(Target)obj;

				if (_page==target.Page && _x==target.X && _y==target.Y)
					return true;
			}

			return false;
		}
	}
}
