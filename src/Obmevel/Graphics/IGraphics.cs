/*
 * Drawing contract used by the report engine: callers set the current font, brush and pen, then
 * issue shape, text and image calls. Several members come in pairs that bracket other work:
 * SaveClip with RestoreClip, SaveState with RestoreState, StartHyperlink with EndHyperlink, and
 * StartShape with EndShape. Most closed-shape families offer Draw, Fill and Clip methods plus a
 * Draw overload that takes a PaintMode. ICanvas repeats nearly all of these members.
 */
namespace Obmevel.Graphics
{
    public interface IGraphics
    {
        // Properties
        Font Font { get; set; }
        Brush Brush { get; set; }
        Pen Pen { get; set; }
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
        /// Rotate takes a centre point before the angle.
        /// </summary>
        void Rotate(float centerX, float centerY, float angle);
        void Scale(float scaleX, float scaleY);
        void Shear(float shearX, float shearY);
        void Skew(float skewX, float skewY);

        // Hyperlinks
        void StartHyperlink(string reference);
        /// <summary>
        /// Targets a page by index and a position on it, not a reference string.
        /// </summary>
        void StartHyperlink(int pageIndex, float x, float y);
        void EndHyperlink();
        /// <summary>
        /// Takes a rectangle in the same x, y, width and height form as the drawing methods.
        /// </summary>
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
        /// PaintMode overload; of the PaintMode values, only FillStroke has no named method among
        /// the three above.
        /// </summary>
        void DrawRectangle(float x, float y, float width, float height, PaintMode mode);

        // Rounded rectangle
        void DrawRoundRect(float x, float y, float width, float height, float ew, float eh);
        void FillRoundRect(float x, float y, float width, float height, float ew, float eh);
        void ClipRoundRect(float x, float y, float width, float height, float ew, float eh);
        void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode);

        // Lines
        void DrawLine(float x1, float y1, float x2, float y2);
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
        void MoveTo(float x, float y);
        void LineTo(float x, float y);
        void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3);
        void ClosePath();
        void EndShape();

        // Image
        void DrawImage(Image image, float x, float y, float width, float height);

        /// <summary>
        /// Flush is declared here but not on ICanvas, which otherwise repeats these members.
        /// </summary>
        void Flush();
    }
}
