/*
 * Lays out watermark content as one area sized to that content and placed at the composition's
 * current filled height. All children are measured into a child composition, their combined bounds
 * give its width and height, and every area is shifted by the bounds' offset. The child then
 * becomes this element's area and the parent's filled height grows by its height.
 */
using Obmevel.Graphics;
using Obmevel.Report;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Section {
    internal class Watermark : Panel, IWatermark {
        private bool _repeat;
        public Watermark(Report report) : base(report) {
            // Repeat defaults to true.
            _repeat = true;
        }

        public bool Repeat {
            get { return _repeat; }
            set { _repeat = value; }
        }

        public override MeasureResult Measure(Composition composition, Obmevel.Graphics.IGraphics graphics) {
            Obmevel.Report.Projection.Composition child = new Obmevel.Report.Projection.Composition();
            child.Parent = composition;
            child.Left = composition.Scene.Left;
            child.Top = composition.Scene.Top + composition.ActiveHeight;
            child.Width = composition.Scene.Width;
            // A very tall height lets the children measure without running out of space; it is cut
            // back further down.
            child.Height = 65535f;
            child.ResetScene();
            foreach (Element element in _content) {
                element.Measure(child, graphics);
            }
            Rectangle bounds = new Rectangle(0f, 0f, 0f, 0f);
            int index = 0;
            for (int count = child.Content.Count; index < count; index++) {
                bounds = child.Content[index].GetBounds(graphics).Union(
              bounds.X, bounds.Y, bounds.Width, bounds.Height);
            }
            child.Width = bounds.Width;
            child.ActiveHeight = bounds.Height;
            // Height is reduced by the unused remainder, leaving what the content filled.
            if (child.ResidualHeight > 0.0f)
              child.Height -= child.ResidualHeight;
            child.ResetScene();
            int areaIndex = 0;
            for (int count = child.Content.Count; areaIndex < count; areaIndex++) {
                Area area = child.Content[areaIndex];
                // Shifting every area by the bounds' X and Y moves the content so its bounds begin
                // at the child's top-left corner.
                area.Left -= bounds.X;
                area.Top -= bounds.Y;
            }
            composition.Content.Add(child);
            _area = child;
            composition.ActiveHeight += child.Height;
            // Always returns All, so the caller never sees the watermark as partly placed.
            return MeasureResult.All;
        }

        public override void Process(Visitor visitor) {
            visitor.Process(this);
            foreach (Element element in _content) {
                element.Process(visitor);
            }
            visitor.Exit(this);
        }
    }
}
