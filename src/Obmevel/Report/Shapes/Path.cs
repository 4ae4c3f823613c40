/*
 * Collects a vector path through MoveTo, LineTo, CurveTo and ClosePath, which forward to the path
 * data, along with an optional pen and brush. Measuring adds a projection covering the
 * composition's whole scene and always reports All.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Shapes;

namespace Obmevel.Report.Shapes
{
internal class Path : Element, IPath
{
	private Pen _pen;
	private Brush _brush;
	private Graphics.Path _data;

	public Path(Report report) : base(report)
	{
		_data = new Graphics.Path();
	}

	public Pen Pen
	{
		get { return _pen; }
		set { _pen = value; }
	}

	public Brush Brush
	{
		get { return _brush; }
		set { _brush = value; }
	}

	public Graphics.Path Data
	{
		get { return _data; }
	}

	public void MoveTo(float x, float y)
	{
		_data.MoveTo(x, y);
	}

	public void LineTo(float x, float y)
	{
		_data.LineTo(x, y);
	}

	public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
	{
		_data.CurveTo(x1, y1, x2, y2, x3, y3);
	}

	public void ClosePath()
	{
		_data.ClosePath();
	}

	public override MeasureResult Measure(Composition composition, IGraphics graphics)
	{
		Projection.Shapes.Path path = new Projection.Shapes.Path(this);
		path.Parent = composition;
		path.Left = composition.Scene.Left;
		path.Top = composition.Scene.Top;
		path.Width = composition.Scene.Width;
		path.Height = composition.Scene.Height;
		path.ResetScene();
		// ActiveHeight is left unchanged and no area is recorded, so the path overlays the scene
		// and GetDestination returns null for it.
		composition.Content.Add(path);
		return MeasureResult.All;
	}

	public override void Process(Visitor visitor)
	{
		visitor.Process(this);
		visitor.Exit(this);
	}
}
}
