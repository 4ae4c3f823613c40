/*
 * Holds a radial gradient already fitted to a box, as returned by RadialGradientBrush.Bound. It
 * carries a blend whose offsets run from the outer edge inward, absolute centre and focus points,
 * and a transform that rotates about the centre. Every argument must be non-null, and the values
 * are stored as given and only read back.
 */
namespace Obmevel.Graphics
{
    using System;

    public partial class RadialGradientDirectBrush
        : DirectBrush
    {
        // CONSTRUCTOR
        public RadialGradientDirectBrush(
            ColorBlend blend,
            Point center,
            Point radius,
            Point focus,
            Matrix transform
            )
        {
            if (blend == null) throw new ArgumentNullException("blend");
            if (center == null) throw new ArgumentNullException("center");
            if (radius == null) throw new ArgumentNullException("radius");
            if (focus == null) throw new ArgumentNullException("focus");
            if (transform == null) throw new ArgumentNullException("transform");

            _blend = blend;
            _center = center;
            _radius = radius;
            _focus = focus;
            _transform = transform;
        }

        // PUBLIC
        internal override BrushType Type
        {
            get
            {
                return BrushType.RadialGradientDirect;
            }
        }

        public ColorBlend Blend
        {
            get
            {
                return _blend;
            }
        }

        public Point Center
        {
            get
            {
                return _center;
            }
        }

        /// <summary>
        /// Radius carries two radii rather than a position. From Bound, X is the horizontal radius
        /// that reaches the farthest corner, and Y is that radius times the ellipse's
        /// height-to-width ratio.
        /// </summary>
        public Point Radius
        {
            get
            {
                return _radius;
            }
        }

        public Point Focus
        {
            get
            {
                return _focus;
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
