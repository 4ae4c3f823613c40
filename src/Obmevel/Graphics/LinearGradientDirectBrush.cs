/*
 * Holds a linear gradient already fitted to a box: the blend, the box it spans and the transform
 * that LinearGradientBrush.Bound computed for rotation and scaling. The constructor rejects null
 * for any argument, and the three values are kept as given and only exposed through getters.
 */
namespace Obmevel.Graphics
{
    using System;

    public partial class LinearGradientDirectBrush
        : DirectBrush
    {
        // CONSTRUCTOR
        public LinearGradientDirectBrush(
            ColorBlend blend,
            Rectangle rectangle,
            Matrix transform
            )
        {
            if (blend == null) throw new ArgumentNullException("blend");
            if (rectangle == null) throw new ArgumentNullException("rectangle");
            if (transform == null) throw new ArgumentNullException("transform");

            _blend = blend;
            _rectangle = rectangle;
            _transform = transform;
        }

        // PUBLIC
        internal override BrushType Type
        {
            get
            {
                return BrushType.LinearGradientDirect;
            }
        }

        public ColorBlend Blend
        {
            get
            {
                return _blend;
            }
        }

        public Rectangle Rectangle
        {
            get
            {
                return _rectangle;
            }
        }

        public Matrix Transform
        {
            get
            {
                return _transform;
            }
        }
    }
}
