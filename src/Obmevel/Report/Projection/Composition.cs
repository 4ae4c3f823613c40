/*
 * A composition is an area that holds other areas: the body of a page, a header, a group, a grid
 * cell and so on. Children are placed in its scene from the top down, ActiveHeight telling how much
 * of the scene is taken. Mark and Rollback undo placements made after a marker, Align moves the
 * children inside the scene, and Draw paints the composition's own background and borders and then
 * its children, clipped to its bounds when the composition clips.
 */
using System.Collections.Generic;
using Obmevel.Graphics;

namespace Obmevel.Report.Projection
{
	internal partial class Composition
	{
		#region Variables

		protected List<Area> _content;
		private bool _clip;

		#endregion
		#region Methods

		public Composition() : this(true)
		{
		}

		/// <param name="clip">Whether the children are clipped to the composition's bounds</param>
		public Composition(bool clip)
		{
			_content = new List<Area>();
			_clip = clip;
		}

		/// <summary>
		/// Точка прерывания для текущего состояния компоновки
		/// </summary>
		public static Marker Mark(Composition composition)
		{
			return new Marker(composition._content.Count, composition._activeHeight);
		}

		/// <summary>
		/// Откат компоновки к точке прерывания
		/// </summary>
		public static void Rollback(Composition composition, Marker marker)
		{
			if (marker == null)
				return;
			if (marker.Index < composition._content.Count)
				composition._content.RemoveRange(marker.Index, composition._content.Count - marker.Index);
			composition._activeHeight = marker.ActiveHeight;
		}

		/// <summary>
		/// Moves each child so that it stands at the left, center or right of the scene.
		/// </summary>
		public static void Align(Composition composition, HorizontalAlignment alignment)
		{
			if (alignment == HorizontalAlignment.Left)
				return;
			Scene scene = composition._scene;
			foreach (Area area in composition._content)
			{
				float left = area.Left - area.Spacings.Left;
				float width = area.Width + area.Spacings.Left + area.Spacings.Right;
				float free = scene.Left + scene.Width - left - width;
				if (alignment == HorizontalAlignment.Center)
					free = scene.Left + (scene.Width - width) / 2 - left;
				if (free > 0)
					area.Left += free;
			}
		}

		/// <summary>
		/// Moves the placed children together to the top, middle or bottom of the scene. Both Align
		/// work from where the children stand, so aligning twice moves nothing more.
		/// </summary>
		public static void Align(Composition composition, VerticalAlignment alignment)
		{
			if (alignment == VerticalAlignment.Top || composition._content.Count == 0)
				return;
			float top = float.MaxValue;
			float bottom = float.MinValue;
			foreach (Area area in composition._content)
			{
				top = System.Math.Min(top, area.Top - area.Spacings.Top);
				bottom = System.Math.Max(bottom, area.Top + area.Height + area.Spacings.Bottom);
			}
			Scene scene = composition._scene;
			float free = scene.Top + scene.Height - bottom;
			if (alignment == VerticalAlignment.Middle)
				free = scene.Top + (scene.Height - (bottom - top)) / 2 - top;
			if (free <= 0)
				return;
			foreach (Area area in composition._content)
				area.Top += free;
		}

		public override void Draw(Graphics.IGraphics graphics)
		{
			base.Draw(graphics);

			if (_clip && _width > 0 && _height > 0)
			{
				graphics.SaveState();
				Point p = ClientToView(0, 0);
				ClipBounds(graphics, p.X, p.Y, _width, _height, _borders);
			}

			foreach (Area area in _content)
				area.Draw(graphics);

			if (_clip && _width > 0 && _height > 0)
				graphics.RestoreState();
		}
		#endregion

		#region Properties

		public List<Area> Content
		{
			get { return _content; }
		}
		#endregion

		public partial class Marker
		{
			private int _index;
			private float _activeHeight;
		}
	}
}
