/*
 * A font whose data comes from one shared Resource per type; each instance only adds a size.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class VerdanaBoldItalic: Font, IResource
	{
		private static Resource _resource;
		public VerdanaBoldItalic(float size)
			: base(_resource.Stream, size)
		{
		}

#region IResource
		public string ResourceName
		{
			get { return "VerdanaBoldItalic"; }
		}

		/// <summary>
		/// Runs before the first instance is created, so _resource exists when the instance
		/// constructor passes its stream to the base.
		/// </summary>
		static VerdanaBoldItalic()
		{
			_resource = new Resource();
		}
#endregion
	}
}
