using System;
using Obmevel.Utils;

namespace Obmevel.Graphics
{
    /// <summary>
    /// Матрица
    /// </summary>
    public class Matrix
    {
        /// <summary>
        /// Множитель координаты X для X
        /// </summary>
        private float _m11;
        /// <summary>
        /// Множитель координаты Y для X
        /// </summary>
        private float _m12;
        /// <summary>
        /// Множитель координаты X для Y
        /// </summary>
        private float _m21;
        /// <summary>
        /// Множитель координаты Y для Y
        /// </summary>
        private float _m22;
        /// <summary>
        /// Смешение координаты X
        /// </summary>
        private float _offsetX;
        /// <summary>
        /// Смешение координаты Y
        /// </summary>
        private float _offsetY;

        /// <summary>
        /// Множитель координаты X для X
        /// </summary>
        public float M11
        {
            get
            {
                return _m11;
            }
            set
            {
                _m11 = value;
            }
        }
        /// <summary>
        /// Множитель координаты Y для X
        /// </summary>
        public float M12
        {
            get
            {
                return _m12;
            }
            set
            {
                _m12 = value;
            }
        }
        /// <summary>
        /// Множитель координаты X для Y
        /// </summary>
        public float M21
        {
            get
            {
                return _m21;
            }
            set
            {
                _m21 = value;
            }
        }
        /// <summary>
        /// Множитель координаты Y для Y
        /// </summary>
        public float M22
        {
            get
            {
                return _m22;
            }
            set
            {
                _m22 = value;
            }
        }
        /// <summary>
        /// Смешение координаты X
        /// </summary>
        public float OffsetX
        {
            get
            {
                return _offsetX;
            }
            set
            {
                _offsetX = value;
            }
        }
        /// <summary>
        /// Смешение координаты Y
        /// </summary>
        public float OffsetY
        {
            get
            {
                return _offsetY;
            }
            set
            {
                _offsetY = value;
            }
        }
        /// <summary>
        /// Единичная матрица
        /// </summary>
        public static Matrix Identity
        {
            get
            {
                return new Matrix(1, 0, 0, 1, 0, 0);
            }
        }
        /// <summary>
        /// Признак единичной матрицы
        /// </summary>
        public bool IsIdentity
        {
            get
            {
                if (_m11 == 1 && _m12 == 0 && _m21 == 0 && _m22 == 1 && _offsetX == 0 && _offsetY == 0)
                {
                    return true;
                }
                return false;
            }
        }

        public Matrix()
            :
            this(1f, 0f, 0f, 1f, 0f, 0f)
        {

        }
        public Matrix(float m11, float m12, float m21, float m22, float offsetX, float offsetY)
        {
            _m11 = m11;
            _m12 = m12;
            _m21 = m21;
            _m22 = m22;
            _offsetX = offsetX;
            _offsetY = offsetY;
        }

        /// <summary>
        /// Сбрасывает текущую матрицу в единичную матрицу
        /// </summary>
        public void Reset()
        {
            _m11 = 1;
            _m12 = 0;
            _m21 = 0;
            _m22 = 1;
            _offsetX = 0;
            _offsetY = 0;
        }
        /// <summary>
        /// Умножает матрицу на матрицу <param name="matrix"/>
        /// </summary>
        /// <param name="matrix">Матрица</param>
        public void Multiply(Matrix matrix)
        {
            Multiply(matrix, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Умножает матрицу на матрицу <param name="matrix"/>
        /// </summary>
        /// <param name="matrix">Матрица</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void Multiply(Matrix matrix, MatrixOrder order)
        {
            if (matrix == null)
            {
                throw new ArgumentNullException("matrix");
            }

            float a, b, c, d, e, f, g, h, i, j, k, l;

            if (order == MatrixOrder.Append)
            {
                a = _m11 ;
                b = _m12;
                c = _m21;
                d = _m22;
                e = _offsetX;
                f = _offsetY;
                g = matrix.M11;
                h = matrix.M12;
                i = matrix.M21;
                j = matrix.M22;
                k = matrix.OffsetX;
                l = matrix.OffsetY;
            }
            else
            {
                a = matrix.M11;
                b = matrix.M12;
                c = matrix.M21;
                d = matrix.M22;
                e = matrix.OffsetX;
                f = matrix.OffsetY;
                g = _m11;
                h = _m12;
                i = _m21;
                j = _m22;
                k = _offsetX;
                l = _offsetY;
            }
            _m11 = a * g + b * i;
            _m12 = a * h + b * j;
            _m21 = c * g + d * i;
            _m22 = c * h + d * j;
            _offsetX = e * g + f * i + k;
            _offsetY = e * h + f * j + l;
        }
        /// <summary>
        /// Перемещает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="offsetX">Смещение по горизонтали</param>
        /// <param name="offsetY">Смещение по вертикали</param>
        public void Translate(float offsetX, float offsetY)
        {
            Translate(offsetX, offsetY, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Перемещает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="offsetX">Смещение по горизонтали</param>
        /// <param name="offsetY">Смещение по вертикали</param>
        /// <param name="order">Порядок матрицного умножения</param>
        public void Translate(float offsetX, float offsetY, MatrixOrder order)
        {
            Matrix matrix = new Matrix(1, 0, 0, 1, offsetX, offsetY);
            Multiply(matrix, order);
        }
        /// <summary>
        /// Вращает крординаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="angle">Угол вращения по часовой стрелке</param>
        public void Rotate(float angle)
        {
            Rotate(angle, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Вращает крординаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="angle">Угол вращения по часовой стрелке</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void Rotate(float angle, MatrixOrder order)
        {
            double angle2 = angle * Math.PI / 180;
            float c = (float)Math.Cos(angle2);
            float s = (float)Math.Sin(angle2);
            Matrix matrix = new Matrix(c, s, -s, c, 0, 0);
            Multiply(matrix, order);
        }
        /// <summary>
        /// Вращает крординаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="angle">Угол вращения по часовой стрелке</param>
        /// <param name="center">Центр трнсформации</param>
        public void RotateAt(float angle, Point center)
        {
            RotateAt(angle, center, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Вращает крординаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="angle">Угол вращения по часовой стрелке</param>
        /// <param name="center">Центр трнсформации</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void RotateAt(float angle, Point center, MatrixOrder order)
        {
            if (center == null)
            {
                throw new ArgumentNullException("center");
            }
            
            //Получение матриц трансформации
            double angle2 = angle * Math.PI / 180;
            float c = (float)Math.Cos(angle2);
            float s = (float)Math.Sin(angle2);
            Matrix move1 = new Matrix(1, 0, 0, 1, -center.X, -center.Y);
            Matrix rotate = new Matrix(c, s, -s, c, 0, 0);
            Matrix move2 = new Matrix(1, 0, 0, 1, center.X, center.Y);

            //Трансформация с учетом порядка матричного умножения
            move1.Multiply(rotate, MatrixOrder.Append);
            move1.Multiply(move2, MatrixOrder.Append);
            Multiply(move1, order);
        }
        /// <summary>
        /// Масштабирует координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="scaleX">Масштаб по горизонтали</param>
        /// <param name="scaleY">Масштаб по вертикали</param>
        public void Scale(float scaleX, float scaleY)
        {
            Scale(scaleX, scaleY, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Масштабирует координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="scaleX">Масштаб по горизонтали</param>
        /// <param name="scaleY">Масштаб по вертикали</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void Scale(float scaleX, float scaleY, MatrixOrder order)
        {
            Matrix matrix = new Matrix(scaleX, 0, 0, scaleY, 0, 0);
            Multiply(matrix, order);
        }
        /// <summary>
        /// Масштабирует координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="scaleX">Масштаб по горизонтали</param>
        /// <param name="scaleY">Масштаб по вертикали</param>
        /// <param name="center">Центр трнсформации</param>
        public void ScaleAt(float scaleX, float scaleY, Point center)
        {
            ScaleAt(scaleX, scaleY, center, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Масштабирует координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="scaleX">Масштаб по горизонтали</param>
        /// <param name="scaleY">Масштаб по вертикали</param>
        /// <param name="center">Центр трнсформации</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void ScaleAt(float scaleX, float scaleY, Point center, MatrixOrder order)
        {
            if (center == null)
            {
                throw new ArgumentNullException("center");
            }
  
            //Получение матриц трансформации
            Matrix move1 = new Matrix(1, 0, 0, 1, -center.X, -center.Y);
            Matrix scale = new Matrix(scaleX, 0, 0, scaleY, 0, 0);
            Matrix move2 = new Matrix(1, 0, 0, 1, center.X, center.Y);

            //Трансформация с учетом порядка матричного умножения
            move1.Multiply(scale, MatrixOrder.Append);
            move1.Multiply(move2, MatrixOrder.Append);
            Multiply(move1, order);
        }
        /// <summary>
        /// Скашивает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="shearX">Модуль скоса по горизонтали</param>
        /// <param name="shearY">Модуль скоса по вертикали</param>
        public void Shear(float shearX, float shearY)
        {
            Shear(shearX, shearY, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Скашивает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="shearX">Модуль скоса по горизонтали</param>
        /// <param name="shearY">Модуль скоса по вертикали</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void Shear(float shearX, float shearY, MatrixOrder order)
        {
            Matrix matrix = new Matrix(1, shearY, shearX, 1, 0, 0);
            Multiply(matrix, order);
        }
        /// <summary>
        /// Скашивает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="shearX">Модуль скоса по горизонтали</param>
        /// <param name="shearY">Модуль скоса по вертикали</param>
        /// <param name="center">Центр трнсформации</param>
        public void ShearAt(float shearX, float shearY, Point center)
        {
            ShearAt(shearX, shearY, center, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Скашивает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="shearX">Модуль скоса по горизонтали</param>
        /// <param name="shearY">Модуль скоса по вертикали</param>
        /// <param name="center">Центр трнсформации</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void ShearAt(float shearX, float shearY, Point center, MatrixOrder order)
        {
            if (center == null)
            {
                throw new ArgumentNullException("center");
            }
            //Получение матриц трансформации
            Matrix move1 = new Matrix(1, 0, 0, 1, -center.X, -center.Y);
            Matrix shear = new Matrix(1, shearY, shearX, 1, 0, 0);
            Matrix move2 = new Matrix(1, 0, 0, 1, center.X, center.Y);

            //Трансформация с учетом порядка матричного умножения
            move1.Multiply(shear, MatrixOrder.Append);
            move1.Multiply(move2, MatrixOrder.Append);
            Multiply(move1, order);
        }
        /// <summary>
        /// Искажает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="skewX">Модуль угла искажения по горизонтали</param>
        /// <param name="skewY">Модуль угла искажения по вертикали</param>
        public void Skew(float skewX, float skewY)
        {
            Skew(skewX, skewY, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Искажает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="skewX">Модуль угла искажения по горизонтали</param>
        /// <param name="skewY">Модуль угла искажения по вертикали</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void Skew(float skewX, float skewY, MatrixOrder order)
        {
            double angle1 = skewX * Math.PI / 180;
            double angle2 = skewY * Math.PI / 180;
            float sx = (float)Math.Tan(angle1);
            float sy = (float)Math.Tan(angle2);

            Matrix matrix = new Matrix(1, sy, sx, 1, 0, 0);
            Multiply(matrix, order);
        }
        /// <summary>
        /// Искажает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="skewX">Модуль угла искажения по горизонтали</param>
        /// <param name="skewY">Модуль угла искажения по вертикали</param>
        /// <param name="center">Центр трнсформации</param>
        public void SkewAt(float skewX, float skewY, Point center)
        {
            SkewAt(skewX, skewY, center, MatrixOrder.Prepend);
        }
        /// <summary>
        /// Искажает координаты в соответствии с заданными параметрами
        /// </summary>
        /// <param name="skewX">Модуль угла искажения по горизонтали</param>
        /// <param name="skewY">Модуль угла искажения по вертикали</param>
        /// <param name="center">Центр трнсформации</param>
        /// <param name="order">Порядок матричного умножения</param>
        public void SkewAt(float skewX, float skewY, Point center, MatrixOrder order)
        {
            if (center == null)
            {
                throw new ArgumentNullException("center");
            }

            //Получение матриц трансформации
            double angle1 = skewX * Math.PI / 180;
            double angle2 = skewY * Math.PI / 180;
            float sx = (float)Math.Tan(angle1);
            float sy = (float)Math.Tan(angle2);

            Matrix move1 = new Matrix(1, 0, 0, 1, -center.X, -center.Y);
            Matrix skew = new Matrix(1, sy, sx, 1, 0, 0);
            Matrix move2 = new Matrix(1, 0, 0, 1, center.X, center.Y);

            //Трансформация с учетом порядка матричного умножения
            move1.Multiply(skew, MatrixOrder.Append);
            move1.Multiply(move2, MatrixOrder.Append);
            Multiply(move1, order);
        }
        /// <summary>
        /// Возвращает трансформированную координату
        /// </summary>
        /// <param name="x"/>
        /// <param name="y"/>
        /// <returns></returns>
        public Point TransformPoint(float x, float y)
        {
            float newX = (x * _m11) + (y * _m21) + _offsetX;
            float newY = (x * _m12) + (y * _m22) + _offsetY;
            return new Point(newX, newY);
        }
        /// <summary>
        /// Возвращает копию этой матрицы
        /// </summary>
        /// <returns></returns>
        public Matrix Clone()
        {
            return new Matrix(_m11, _m12, _m21, _m22, _offsetX, _offsetY);
        }
        /// <summary>
        /// Возвращает хэш код для этой матрицы
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return _m11.GetHashCode() ^ _m12.GetHashCode() ^ _m21.GetHashCode() ^
                _m22.GetHashCode() ^ _offsetX.GetHashCode() ^ _offsetY.GetHashCode();
        }
        /// <summary>
        /// Определяет, равен ли заданный объект этой матрице
        /// </summary>
        /// <param name="obj"/>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj == this)
            {
                return true;
            }
            if (obj is Matrix)
            {
                Matrix matrix = (Matrix)obj;
                if (_m11 == matrix.M11 && _m12 == matrix.M12 && _m21 == matrix.M21 &&
                    _m22 == matrix.M22 && _offsetX == matrix.OffsetX && _offsetY == matrix.OffsetY)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Возвращает строковое представление матрицы для текущей культуры
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            CharBuffer buffer = new CharBuffer();

            buffer.Add(Converter.ToString(_m11, 3));
            buffer.Add(", ");
            buffer.Add(Converter.ToString(_m12, 3));
            buffer.Add(", ");
            buffer.Add(Converter.ToString(_m21, 3));
            buffer.Add(", ");
            buffer.Add(Converter.ToString(_m22, 3));
            buffer.Add(", ");
            buffer.Add(Converter.ToString(_offsetX, 3));
            buffer.Add(", ");
            buffer.Add(Converter.ToString(_offsetY, 3));

            return buffer.ToString();
        }
        /// <summary>
        /// Разбор строкового представления матрицы
        /// </summary>
        /// <param name="s">Строковая запись</param>
        /// <returns></returns>
        public static Matrix Parse(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }
            string[] values = Converter.Split(s);
            float m11 = Convert.ToSingle(values[0], Converter.NumberFormatInfo);
            float m12 = Convert.ToSingle(values[1], Converter.NumberFormatInfo);
            float m21 = Convert.ToSingle(values[2], Converter.NumberFormatInfo);
            float m22 = Convert.ToSingle(values[3], Converter.NumberFormatInfo);
            float offsetX = Convert.ToSingle(values[4], Converter.NumberFormatInfo);
            float offsetY = Convert.ToSingle(values[5], Converter.NumberFormatInfo);

            return new Matrix(m11, m12, m21, m22, offsetX, offsetY);
        }
    }
}
