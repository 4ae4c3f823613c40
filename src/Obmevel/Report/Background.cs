/*
 * Describes what fills an element's background: an optional brush, an optional drawing, or both.
 * Each is left null when not given.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.Report
{
    public class Background
    {
        #region Variables

        private Obmevel.Graphics.Brush _brush;
        private IDrawing _drawing;

        #endregion

        #region Constructors

        public Background()
        {
        }

        /// <summary>
        /// A color is wrapped in a solid brush, and a null color is rejected here. The other
        /// constructors and setters accept null and simply leave that part unset.
        /// </summary>
        public Background(Obmevel.Graphics.Color color)
        {
            if (color == null)
            {
                throw new ArgumentNullException("color");
            }
            this._brush = new Obmevel.Graphics.SolidColorBrush(color);
        }

        public Background(Obmevel.Graphics.Brush brush)
        {
            this._brush = brush;
        }

        public Background(IDrawing drawing)
        {
            this._drawing = drawing;
        }

        public Background(Obmevel.Graphics.Brush brush, IDrawing drawing)
        {
            this._brush = brush;
            this._drawing = drawing;
        }

        #endregion

        #region Public properties

        public Obmevel.Graphics.Brush Brush
        {
            get { return this._brush; }
            set { this._brush = value; }
        }

        public IDrawing Drawing
        {
            get { return this._drawing; }
            set { this._drawing = value; }
        }

        #endregion
    }
}
