/*
 * Describes a radial gradient by blend, angle, and a centre, radius and focus given as fractions
 * of the box, all 0.5, 0.5 by default. Bound turns these into absolute points over the box grown
 * to hold it at the given rotation. It then works out the radius needed to reach the farthest
 * corner, and rescales and reverses the blend to suit a shading whose offset 0 is the outer edge.
 */
namespace Obmevel.Graphics
{
    using System;

    public partial class RadialGradientBrush
        : IndirectBrush
    {
        // CONSTRUCTOR
        public RadialGradientBrush(Color startColor, Color endColor)
            : this(new ColorBlend(startColor, endColor), 0.0F)
        {
        }

        public RadialGradientBrush(Color startColor, Color endColor, float angle)
            : this(new ColorBlend(startColor, endColor), angle)
        {
        }

        public RadialGradientBrush(Color startColor, Color endColor, float angle, Point center, Point radius, Point focus)
            : this(new ColorBlend(startColor, endColor), angle, center, radius, focus)
        {
        }

        public RadialGradientBrush(ColorBlend blend, float angle)
            : this(blend, angle, new Point(0.5F, 0.5F), new Point(0.5F, 0.5F), new Point(0.5F, 0.5F))
        {
        }

        public RadialGradientBrush(ColorBlend blend, float angle, Point center, Point radius, Point focus)
        {
            if (blend == null) throw new ArgumentNullException("blend");
            if (center == null) throw new ArgumentNullException("center");
            if (radius == null) throw new ArgumentNullException("radius");
            if (focus == null) throw new ArgumentNullException("focus");

            _blend = blend;
            _angle = angle;
            _center = center;
            _radius = radius;
            _focus = focus;
        }

        // PUBLIC
        internal override BrushType Type
        {
            get
            {
                return BrushType.RadialGradient;
            }
        }

        public ColorBlend Blend
        {
            get
            {
                return _blend;
            }
        }

        public float Angle
        {
            get
            {
                return _angle;
            }
        }

        public Point Center
        {
            get
            {
                return _center;
            }
        }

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

        public override DirectBrush Bound(float x, float y, float width, float height)
        {
            if (_blend.Count < 2)
            {
                throw new ArgumentOutOfRangeException("Blend.Count", "[2, ..]");
            }

            double radian = _angle * Math.PI / 180.0;
            float cos = (float)Math.Cos(radian);
            float sin = (float)Math.Sin(radian);

            // These are the width and height of the box's bounding box after rotating it by the
            // angle. x and y then move outward so the grown box keeps the same centre.
            float xMajor = (float)(width * Math.Abs(cos) + height * Math.Abs(sin));
            float yMajor = (float)(width * Math.Abs(sin) + height * Math.Abs(cos));

            x -= (xMajor - width) / 2.0F;
            y -= (yMajor - height) / 2.0F;

            Point pCenter = new Point(x + xMajor * _center.X, y + yMajor * _center.Y);
            Point pFocus = new Point(x + xMajor * _focus.X, y + yMajor * _focus.Y);

            float rMajorX = xMajor * _radius.X;
            float rMajorY = yMajor * _radius.Y;

            // This is the ellipse's height-to-width ratio; dividing vertical distances by it puts
            // them in horizontal-radius units.
            float xRatio = rMajorY / rMajorX;

            // This is the distance from the centre to the farther edge on each axis, so the circle
            // computed next reaches the farthest corner.
            float xDistance = Math.Max(x + xMajor - pCenter.X, pCenter.X - x);
            float yDistance = Math.Max(y + yMajor - pCenter.Y, pCenter.Y - y);

            float yRatio = yDistance / xRatio;

            // Example: a 100 × 100 box at angle 0 with the defaults puts the centre at the middle
            // and gives radii 50 and 50, xRatio 1 and distances 50 and 50. That makes r2d = √5000
            // ≈ 70.71, with r2dYRadius the same.
            float r2d = (float)Math.Sqrt(xDistance * xDistance + yRatio * yRatio);

            float r2dYRadius = r2d * xRatio;

            ColorBlend blend = new ColorBlend();

            ColorBlend completedBlend = _blend.Complete();
            int count = completedBlend.Count;

            // The new blend runs from the outside in. The last colour fills from offset 0 to the
            // nominal radius, and each stop o maps to (1 − o) × ratio + 1 − ratio. In the example
            // ratio ≈ 0.707, so stop 1 lands at ≈ 0.293 and stop 0 at 1.
            blend.Add(completedBlend[count - 1].Color, 0.0F);

            float ratio = rMajorX / r2d;
            float offset = 1.0F - ratio;
            for (int index = count - 1; index >= 0; index--)
            {
                ColorBlend.Entry entry = completedBlend[index];
                blend.Add(entry.Color, (1.0F - entry.Offset) * ratio + offset);
            }

            // This is only a rotation about the centre. Unlike the linear brush it has no scale
            // step, since the radii above already cover the grown box.
            Matrix transform = new Matrix();
            transform.Multiply(new Matrix(1.0F, 0.0F, 0.0F, 1.0F, -pCenter.X, -pCenter.Y), MatrixOrder.Append);
            transform.Multiply(new Matrix(cos, sin, -sin, cos, 0.0F, 0.0F), MatrixOrder.Append);
            transform.Multiply(new Matrix(1.0F, 0.0F, 0.0F, 1.0F, pCenter.X, pCenter.Y), MatrixOrder.Append);

            return new RadialGradientDirectBrush(blend, pCenter, new Point(r2d, r2dYRadius), pFocus, transform);
        }
    }
}
