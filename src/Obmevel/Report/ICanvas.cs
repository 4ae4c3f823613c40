/*
 * Report element that combines layout settings with the drawing surface of IGraphics, minus Flush,
 * so it can be placed in a group or site like text or images. Its drawing members match IGraphics
 * in name, parameters and pairing, so code reads the same for both. ICanvas does not inherit
 * IGraphics, though, so a canvas cannot be passed where an IGraphics is expected. Layout
 * properties come first, then drawing properties and methods.
 */
using Obmevel.Graphics;

namespace Obmevel.Report
{
    public interface ICanvas
    {
        /// <summary>
        /// Id, Width, Height, Spacings and KeepWithNext have the same names and types as on IGroup
        /// and ISite.
        /// </summary>
        string Id { get; set; }
        Width Width { get; set; }
        Height Height { get; set; }
        Spacings Spacings { get; set; }
        /// <summary>
        /// KeepWithNext is also the only member of IChain, but ICanvas does not declare that
        /// interface.
        /// </summary>
        bool KeepWithNext { get; set; }

        // Properties
        Font Font { get; set; }
        Brush Brush { get; set; }
        Pen Pen { get; set; }
        /// <summary>
        /// FontMetrics and Transformation have no setter on this contract; here Transformation
        /// changes only through the transformation methods below.
        /// </summary>
        FontMetrics FontMetrics { get; }
        Matrix Transformation { get; }
        bool HyperlinkStarted { get; }
        float CharSpacing { get; set; }
        bool AlternateFill { get; set; }

        // Clip
        void SaveClip(float x, float y, float width, float height);
        void RestoreClip();

        // State
        void SaveState();
        void RestoreState();

        // Transformation
        void Transform(Matrix matrix);
        void Translate(float offsetX, float offsetY);
        /// <summary>
        /// The angle follows the centre point.
        /// </summary>
        void Rotate(float centerX, float centerY, float angle);
        void Scale(float scaleX, float scaleY);
        void Shear(float shearX, float shearY);
        void Skew(float skewX, float skewY);

        // Hyperlinks
        void StartHyperlink(string reference);
        /// <summary>
        /// Targets a page by index and position, not a reference string.
        /// </summary>
        void StartHyperlink(int pageIndex, float x, float y);
        void EndHyperlink();
        void HyperlinkArea(float x, float y, float width, float height);

        // Fonts
        float CharWidth(char ch);
        float StringWidth(string text);
        void DrawString(float x, float y, string text);

        // Rectangle
        void DrawRectangle(float x, float y, float width, float height);
        void FillRectangle(float x, float y, float width, float height);
        void ClipRectangle(float x, float y, float width, float height);
        /// <summary>
        /// Each closed-shape family below repeats this pattern: Draw, Fill and Clip methods, then a
        /// Draw overload that takes a PaintMode.
        /// </summary>
        void DrawRectangle(float x, float y, float width, float height, PaintMode mode);

        // Rounded rectangle
        void DrawRoundRect(float x, float y, float width, float height, float ew, float eh);
        void FillRoundRect(float x, float y, float width, float height, float ew, float eh);
        void ClipRoundRect(float x, float y, float width, float height, float ew, float eh);
        void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode);

        // Lines
        void DrawLine(float x1, float y1, float x2, float y2);
        /// <summary>
        /// Lines have no Fill, Clip or PaintMode forms.
        /// </summary>
        void DrawLines(PointCollection points);

        // Polygons
        void DrawPolygon(PointCollection points);
        void FillPolygon(PointCollection points);
        void ClipPolygon(PointCollection points);
        void DrawPolygon(PointCollection points, PaintMode mode);

        // Ellipse
        void DrawEllipse(float x, float y, float width, float height);
        void FillEllipse(float x, float y, float width, float height);
        void ClipEllipse(float x, float y, float width, float height);
        void DrawEllipse(float x, float y, float width, float height, PaintMode mode);

        // Arcs
        void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle);
        void FillArc(float x, float y, float width, float height, float startAngle, float endAngle);
        void ClipArc(float x, float y, float width, float height, float startAngle, float endAngle);
        /// <summary>
        /// Pies and chords below take the same bounding box and start and end angles as arcs.
        /// </summary>
        void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode);

        // Pie
        void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle);
        void FillPie(float x, float y, float width, float height, float startAngle, float endAngle);
        void ClipPie(float x, float y, float width, float height, float startAngle, float endAngle);
        void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode);

        // Chord
        void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle);
        void FillChord(float x, float y, float width, float height, float startAngle, float endAngle);
        void ClipChord(float x, float y, float width, float height, float startAngle, float endAngle);
        void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode);

        // Splines
        void DrawCurve(PointCollection points, float tension);
        /// <summary>
        /// tension follows the points in every spline method.
        /// </summary>
        void DrawClosedCurve(PointCollection points, float tension);
        void FillClosedCurve(PointCollection points, float tension);
        void ClipClosedCurve(PointCollection points, float tension);
        void DrawClosedCurve(PointCollection points, float tension, PaintMode mode);

        // Beziers
        void DrawBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);
        void DrawBeziers(PointCollection points);
        void FillBeziers(PointCollection points);
        void ClipBeziers(PointCollection points);
        void DrawBeziers(PointCollection points, PaintMode mode);

        // Shapes
        void StartShape(PaintMode mode);
        /// <summary>
        /// MoveTo, LineTo, CurveTo and ClosePath sit between StartShape and EndShape; CurveTo takes
        /// three points as six coordinates.
        /// </summary>
        void MoveTo(float x, float y);
        void LineTo(float x, float y);
        void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3);
        void ClosePath();
        void EndShape();

        // Image
        void DrawImage(Graphics.Image image, float x, float y, float width, float height);
    }
}
