using System;
using Obmevel.Utils;

namespace Obmevel.Graphics
{
    /// <summary>
    /// Текстурная кисть
    /// </summary>
    public class TextureBrush : IndirectBrush
    {
        /// <summary>
        /// Текстура для заполнения
        /// </summary>
        private Image _image;
        /// <summary>
        /// Угол поворота текстуры
        /// </summary>
        private float _angle;
        /// <summary>
        /// Масштаб
        /// </summary>
        private float _scale;
        /// <summary>
        /// Смешение
        /// </summary>
        private Point _offset;

        /// <summary>
        /// Возвращает тип кисти
        /// </summary>
        internal override BrushType Type
        {
            get
            {
                return BrushType.Texture;
            }
        }
        /// <summary>
        /// Текстура для заполнения
        /// </summary>
        public Image Image
        {
            get
            {
                return _image;
            }
        }
        /// <summary>
        /// Угол поворота текстуры
        /// </summary>
        public float Angle
        {
            get
            {
                return _angle;
            }
        }
        /// <summary>
        /// Масштаб
        /// </summary>
        public float Scale
        {
            get
            {
                return _scale;
            }
        }
        /// <summary>
        /// Смешение
        /// </summary>
        public Point Offset
        {
            get
            {
                return _offset;
            }
        }

        /// <summary>
        /// Инициализирует объект <see cref="Obmevel.Graphics.TextureBrush"/> 
        /// </summary>
        /// <param name="image">Текстура для заполнения</param>
        public TextureBrush(Image image)
            :
            this(image, 0, 1, new Point(0, 0))
        {
        }
        /// <summary>
        /// Инициализирует объект <see cref="Obmevel.Graphics.TextureBrush"/> 
        /// </summary>
        /// <param name="image">Текстура для заполнения</param>
        /// <param name="angle">Угол поворота текстуры</param>
        public TextureBrush(Image image, float angle)
            :
            this(image, angle, 1, new Point(0, 0))
        {
        }
        /// <summary>
        /// Инициализирует объект <see cref="Obmevel.Graphics.TextureBrush"/> 
        /// </summary>
        /// <param name="image">Текстура для заполнения</param>
        /// <param name="angle">Угол поворота текстуры</param>
        /// <param name="scale">Масштаб</param>
        public TextureBrush(Image image, float angle, float scale)
            :
            this(image, angle, scale, new Point(0, 0))
        {
        }
        /// <summary>
        /// Инициализирует объект <see cref="Obmevel.Graphics.TextureBrush"/> 
        /// </summary>
        /// <param name="image">Текстура для заполнения</param>
        /// <param name="angle">Угол поворота текстуры</param>
        /// <param name="scale">Масштаб</param>
        /// <param name="offset">Смешение</param>
        public TextureBrush(Image image, float angle, float scale, Point offset)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }
            if (offset == null)
            {
                throw new ArgumentNullException("offset");
            }

            _image = image;
            _angle = angle;
            _scale = scale;
            _offset = offset;
        }
        /// <summary>
        /// Возвращает прямую кисть заданного размера
        /// </summary>
        /// <param name="x">Смешение по горизонтали</param>
        /// <param name="y">Смешение по вертикали</param>
        /// <param name="width">Ширина</param>
        /// <param name="height">Высота</param>
        /// <returns>Прямая кисть</returns>
        public override DirectBrush Bound(float x, float y, float width, float height)
        {
            Matrix matrix = new Matrix();
            double angle = _angle * Math.PI / 180;
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            matrix.Multiply(new Matrix(_scale, 0, 0, _scale, 0, 0), MatrixOrder.Append);
            matrix.Multiply(new Matrix(c, s, -s, c, 0, 0), MatrixOrder.Append);
            matrix.Multiply(new Matrix(1, 0, 0, 1, x + _offset.X, y + _offset.Y), MatrixOrder.Append);
            return new TextureDirectBrush(_image, matrix);
        }
    }
}
