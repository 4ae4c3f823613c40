/*
 * Describes a linear gradient by blend and angle alone. Bound fits it to a concrete box and
 * returns a LinearGradientDirectBrush carrying the box and a transform. The two-colour
 * constructors build a blend at offsets 0 and 1, with angle 0 by default.
 */
namespace Obmevel.Graphics
{
    using System;

    public partial class LinearGradientBrush
        : IndirectBrush
    {
        // CONSTRUCTOR
        public LinearGradientBrush(Color startColor, Color endColor)
            : this(new ColorBlend(startColor, endColor), 0.0F)
        {
        }

        public LinearGradientBrush(Color startColor, Color endColor, float angle)
            : this(new ColorBlend(startColor, endColor), angle)
        {
        }

        public LinearGradientBrush(ColorBlend blend, float angle)
        {
            if (blend == null) throw new ArgumentNullException("blend");

            _blend = blend;
            _angle = angle;
        }

        // PUBLIC
        internal override BrushType Type
        {
            get
            {
                return BrushType.LinearGradient;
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

        public override DirectBrush Bound(float x, float y, float width, float height)
        {
            // A blend with fewer than two stops fails here, when the brush is bound, not when it
            // is constructed.
            if (_blend.Count < 2)
            {
                throw new ArgumentOutOfRangeException("Blend.Count", "[2, ..]");
            }

            float pX = x + width / 2.0F;
            float pY = y + height / 2.0F;

            double radian = _angle * Math.PI / 180.0;
            float cos = (float)Math.Cos(radian);
            float sin = (float)Math.Sin(radian);

            // Scales so the gradient axis, once rotated, still spans the box's rotated bounding
            // width and height. Example: a 100 × 100 box at 45° gives xDelta = yDelta ≈ 1.414,
            // while at 0° both are 1.
            float xDelta = (float)(width * Math.Abs(cos) + height * Math.Abs(sin)) / width;
            float yDelta = (float)(width * Math.Abs(sin) + height * Math.Abs(cos)) / height;

            // The steps are appended in order: move the box centre to the origin, scale, rotate by
            // the angle, then move back.
            Matrix transform = new Matrix();
            transform.Multiply(new Matrix(1.0F, 0.0F, 0.0F, 1.0F, -pX, -pY), MatrixOrder.Append);
            transform.Multiply(new Matrix(xDelta, 0.0F, 0.0F, yDelta, 0.0F, 0.0F), MatrixOrder.Append);
            transform.Multiply(new Matrix(cos, sin, -sin, cos, 0.0F, 0.0F), MatrixOrder.Append);
            transform.Multiply(new Matrix(1.0F, 0.0F, 0.0F, 1.0F, pX, pY), MatrixOrder.Append);

            return new LinearGradientDirectBrush(_blend, new Rectangle(x, y, width, height), transform);
        }
    }
}
