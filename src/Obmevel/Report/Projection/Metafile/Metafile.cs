/*
 * Draws a graphics metafile inside a layout area, scaled to the scene width and placed at the
 * area's view position offset by the scene origin.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Metafile
{
	internal class Metafile : Area
	{
		private Obmevel.Graphics.Metafile _metafile;
        private FontManager _fm;

		public Metafile(Obmevel.Graphics.Metafile metafile, FontManager fm)
		{
			_metafile = metafile;
            _fm = fm;
		}

		public override void Draw(Obmevel.Graphics.IGraphics graphics)
		{
			if ((_width <= 0) || (_height <= 0))
				return;

            if ((_metafile.Width <= 0) || (_metafile.Height <= 0))
                return;
			
			Obmevel.Graphics.Point p = ClientToView(0, 0);

			float x = p.X + _scene.Left;
			float y = p.Y + _scene.Top;
			// The scale passed to Playback is the scene width as a percentage of the metafile's
			// width.
			float c = _scene.Width / _metafile.Width * 100;

            _metafile.Playback(graphics, x, y, c, _fm);
		}
	}
}
