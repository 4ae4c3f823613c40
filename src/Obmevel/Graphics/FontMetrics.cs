/*
 * Immutable trio of font measurements, set once in the constructor and only read afterwards.
 */
namespace Obmevel.Graphics
{
	public class FontMetrics
	{
		private float _ascent;  //должна быть положительной
		private float _descent; //должна быть положительной
		private float _height;  //должна быть положительной

		/// <summary>
		/// Values are stored as given with no sign check, so callers must pass the positive values
		/// the field notes require.
		/// </summary>
		public FontMetrics(float ascent,float descent,float height)
		{
			_ascent=ascent;
			_descent=descent;
			_height=height;
		}

		//верхняя часть буквы по Y от базовой линии (считается координаты экранные, т.е. сначала идет ascent - это минус а потом descent)
		public float Ascent
		{
			get
			{
				return _ascent;
			}
		}

		//нижняя часть буквы от базовой линии
		public float Descent
		{
			get
			{
				return _descent;
			}
		}

		//нужна для указания высоты линии
		public float Height
		{
			get
			{
				return _height;
			}
		}
	}
}
