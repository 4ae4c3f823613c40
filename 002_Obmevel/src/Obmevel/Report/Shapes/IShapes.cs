/*
 * Shape primitives for drawing on a layer. IShapes acts as a factory whose Add methods each return
 * a new shape, on which the caller then sets pen, brush, points or text.
 */
using System;
using Obmevel.Graphics;


namespace Obmevel.Report.Shapes
{
	/// <summary>
	/// A label places text at X and Y with its own font, brush and angle, independent of any text
	/// style.
	/// </summary>
	public interface ILabel
	{
		Font Font { get; set;}
		Brush Brush { get; set;}
		Single X { get; set;}
		Single Y { get; set;}
		String Text { get; set;}
		Single Angle { get; set;}
	}


	public interface IPolygon
	{
		Pen Pen { get; set;}
		Brush Brush { get; set;}
		/// <summary>
		/// Polygons take both a pen and a brush, while polylines take a pen only.
		/// </summary>
		PointCollection Points { get; set;}
	}


	public interface IPolyline
	{
		Pen Pen { get; set;}
		PointCollection Points { get; set;}
	}


	public interface IShapes
	{
		ILabel AddLabel();
		ILine AddLine();
		IPolyline AddPolyline();
		IPolygon AddPolygon();
		IRectangle AddRectangle();
		IEllipse AddEllipse();
		IArc AddArc();
		IPie AddPie();
		IPath AddPath();
	}

} // Obmevel.Report.Shapes
