/*
 * The area of one list item on a page. The list's indent is kept free on the left of the scene, and
 * when the area starts the item it draws the bullet there on its first line: a circle or a square,
 * or the item's number in the bullet template, in the bullets' style.
 */
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.Report.Projection.List
{
	internal class Item : Composition
	{
		#region Variables

		private Obmevel.Report.List.Item _item;
		private bool _showBullet;

		#endregion
		#region Methods

		public Item(Obmevel.Report.List.Item item)
		{
			_item = item;
		}

		public override void ResetScene()
		{
			base.ResetScene();
			float indent = _item.List.Indent;
			_scene.Left = _scene.Left + indent;
			_scene.Width = _scene.Width > indent ? _scene.Width - indent : 0;
		}

		public override void Draw(Graphics.IGraphics graphics)
		{
			base.Draw(graphics);

			Obmevel.Report.List.Bullets bullets = _item.List.Bullets;
			if (!_showBullet || bullets == null || bullets.Style == null || _width <= 0 || _height <= 0)
				return;

			float indent = _item.List.Indent;
			Point v = ClientToView(0, 0);
			float x = v.X + _scene.Left - indent;
			float y = v.Y + _scene.Top;

			graphics.SaveState();
			graphics.Font = bullets.Style.Font;
			graphics.CharSpacing = bullets.Style.CharSpacing;
			graphics.Brush = bullets.Style.Brush;
			FontMetrics metrics = graphics.FontMetrics;

			// A shape bullet is centered in the indent, at the middle of the small letters
			float size = metrics.Ascent * 0.4f;
			float top = y + metrics.Ascent * 0.65f - size / 2;
			switch (bullets.Type)
			{
				case BulletType.Circle:
					graphics.FillEllipse(x + (indent - size) / 2, top, size, size);
					break;
				case BulletType.Square:
					graphics.FillRectangle(x + (indent - size) / 2, top, size, size);
					break;
				default:
				{
					// A number ends a space short of the item's content
					int number = _item.List.Items.IndexOf(_item) + 1;
					string value = number.ToString();
					switch (bullets.Type)
					{
						case BulletType.SmallLetters:
							value = Converter.ToLetterNumber(number);
							break;
						case BulletType.BigLetters:
							value = Converter.ToLetterNumber(number).ToUpper();
							break;
						case BulletType.SmallRoman:
							value = Converter.ToRomanNumber(number);
							break;
						case BulletType.BigRoman:
							value = Converter.ToRomanNumber(number).ToUpper();
							break;
					}
					string text = string.Format(bullets.Template, value);
					graphics.DrawString(x + indent - graphics.StringWidth(text + " "), y, text);
					break;
				}
			}
			graphics.RestoreState();
		}
		#endregion

		#region Properties

		public bool ShowBullet
		{
			get { return _showBullet; }
			set { _showBullet = value; }
		}
		#endregion
	}
}
