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


	public interface ILine
	{
		Pen Pen { get; set;}
		Single X1 { get; set;}
		Single Y1 { get; set;}
		Single X2 { get; set;}
		Single Y2 { get; set;}
	}


	public interface IRectangle
	{
		Pen Pen { get; set;}
		Brush Brush { get; set;}
		Single X { get; set;}
		Single Y { get; set;}
		Single Width { get; set;}
		Single Height { get; set;}
		/// <summary>
		/// Radius of the rounded corners; zero gives square corners.
		/// </summary>
		Single Radius { get; set;}
		Single Angle { get; set;}
	}


	public interface IEllipse
	{
		Pen Pen { get; set;}
		Brush Brush { get; set;}
		Single X { get; set;}
		Single Y { get; set;}
		Single Width { get; set;}
		Single Height { get; set;}
		Single Angle { get; set;}
	}


	public interface IArc
	{
		Pen Pen { get; set;}
		Single X { get; set;}
		Single Y { get; set;}
		Single Width { get; set;}
		Single Height { get; set;}
		Single StartAngle { get; set;}
		Single EndAngle { get; set;}
		Single Angle { get; set;}
	}


	public interface IPie
	{
		Pen Pen { get; set;}
		Brush Brush { get; set;}
		Single X { get; set;}
		Single Y { get; set;}
		Single Width { get; set;}
		Single Height { get; set;}
		Single StartAngle { get; set;}
		Single EndAngle { get; set;}
		Single Angle { get; set;}
	}


	public interface IPath
	{
		Pen Pen { get; set;}
		Brush Brush { get; set;}
		void MoveTo(Single x, Single y);
		void LineTo(Single x, Single y);
		void CurveTo(Single x1, Single y1, Single x2, Single y2, Single x3, Single y3);
		void ClosePath();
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
