/*
 * Exposes one shared black Pen, built when the class is first used.
 */
namespace Obmevel.Graphics
{
	public static class Pens
	{
		private static Pen _penBlack = new Pen( Colors.Black );

		public static Pen Black
		{
			get { return _penBlack; }
		}
	}
}
