using System.Collections.Generic;
using System.IO;

using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.XPS
{
    /// <summary>
    /// Страница
    /// </summary>
    class Page
    {
        /// <summary>
        /// Документ, которому принадлежит страница
        /// </summary>
        private Document _document;
        /// <summary>
        /// Ширина страницы
        /// </summary>
        private float _width;
        /// <summary>
        /// Высота страницы
        /// </summary>
        private float _height;
        /// <summary>
        /// Поток данных
        /// </summary>
        private MemoryStream _stream;
        /// <summary>
        /// Поверхность отображения
        /// </summary>
        private Graphics _graphics;
        /// <summary>
        /// Множество шрифтов, использованных на странице
        /// </summary>
        private Obmevel.Utils.HashSet<Font> _fonts;
        /// <summary>
        /// Множество изображений, использованных на странице
        /// </summary>
        private Obmevel.Utils.HashSet<Image> _images;
        /// <summary>
        /// Множество кулей перехода, использованных на странице
        /// </summary>
        private Obmevel.Utils.HashSet<Target> _targets;
        /// <summary>
        /// Перечень гиперссылок
        /// </summary>
        private List<Hyperlink> _hyperlinks;
        /// <summary>
        /// Текущая гиперссылка
        /// </summary>
        private Hyperlink _hyperlink;
        /// <summary>
        /// Иннициализирует объект <see cref="Obmevel.XPS.Page"/> для указанного документа и размера страницы
        /// </summary>
        /// <param name="document">Документ, которому принадлежит страница</param>
        /// <param name="width">Ширина страницы</param>
        /// <param name="height">Высота страницы</param>
        public Page(Document document, float width, float height)
        {
            _document = document;
            _width = width;
            _height = height;
            _stream = new MemoryStream();
            _fonts = new Obmevel.Utils.HashSet<Font>();
            _images = new Obmevel.Utils.HashSet<Image>();
            _targets = new Obmevel.Utils.HashSet<Target>();
            _hyperlinks = new List<Hyperlink>();
            _graphics = new Graphics(this);
        }

        /// <summary>
        /// Документ, которому принадлежит страница
        /// </summary>
        public Document Document
        {
            get
            {
                return _document;
            }
        }
        /// <summary>
        /// Ширина страницы
        /// </summary>
        public float Width
        {
            get
            {
                return _width;
            }
        }
        /// <summary>
        /// Высота страницы
        /// </summary>
        public float Height
        {
            get
            {
                return _height;
            }
        }
        /// <summary>
        /// Поток данных
        /// </summary>
        public MemoryStream Stream
        {
            get
            {
                return _stream;
            }
        }
        /// <summary>
        /// Поверхность отображения
        /// </summary>
        public IGraphics Graphics
        {
            get
            {
                return _graphics;
            }
        }
        /// <summary>
        /// Перечень шрифтов, использованных на странице
        /// </summary>
        public List<Font> Fonts
        {
            get
            {
                return _fonts.Items;
            }
        }
        /// <summary>
        /// Перечень изображений, использованных на странице
        /// </summary>
        public List<Image> Images
        {
            get
            {
                return _images.Items;
            }
        }
        /// <summary>
        /// Перечень кулей перехода, использованных на странице
        /// </summary>
        public List<Target> Targets
        {
            get
            {
                return _targets.Items;
            }
        }

        /// <summary>
        /// Добавляет гиперссылку на прямоугольную область
        /// </summary>
        /// <param name="rectangle">Прямоугольная область</param>
        /// <param name="action">Действие ссылки</param>
        public void AddHyperlink(Obmevel.Graphics.Rectangle rectangle, Action action)
        {
            if (_hyperlink == null || !_hyperlink.TryMerge(rectangle, action))
            {
                _hyperlink = new Hyperlink(rectangle, action);
                _hyperlinks.Add(_hyperlink);
            }
        }
        /// <summary>
        /// Возвращает ресурс шрифта
        /// </summary>
        /// <param name="font">Данные описания шрифта</param>
        /// <returns>Ресурс шрифта</returns>
        public Font GetFont(Obmevel.Graphics.Font font)
        {
            Font result = _document.GetFont(font);
            if (!_fonts.Contains(result))
            {
                _fonts.Add(result);
            }
            return result;
        }
        /// <summary>
        /// Возвращает ресурс изображения
        /// </summary>
        /// <param name="image">Данные описания изображения</param>
        /// <returns>Ресурс изображения</returns>
        public Image GetImage(Obmevel.Graphics.Image image)
        {
            Image result = _document.GetImage(image);
            if (!_images.Contains(result))
            {
                _images.Add(result);
            }
            return result;
        }
        /// <summary>
        /// Возвращает ресурс кули перехода
        /// </summary>
        /// <param name="x">Координата кули перехода по X</param>
        /// <param name="y">Координата кули перехода по Y</param>
        /// <returns>Ресурс кули перехода</returns>
        public Target GetTarget(float x, float y)
        {
            Target result = _document.GetTarget(this, x, y);
            if (!_targets.Contains(result))
            {
                _targets.Add(result);
            }
            return result;
        }
        /// <summary>
        /// Вносит изменения в поток данных для обеспечения использования кулей перехода и гиперссылок
        /// </summary>
        public void FixContent()
        {
            if (_targets.Count == 0 && _hyperlinks.Count == 0)
            {
                return;
            }

            //Дополняем кулями перехода и гиперссылками
            MemoryStream stream = new MemoryStream();
            Writer writer = new Writer(stream);
            writer.StartElement("A");
            writer.StartElement("B");
            foreach (Target target in _targets.Items)
            {
                Obmevel.Graphics.Path path = new Obmevel.Graphics.Path();
                path.MoveTo(target.X, target.Y);
                path.LineTo(target.X + 1, target.Y);
                path.LineTo(target.X + 1, target.Y + 1);
                path.LineTo(target.X, target.Y + 1);
                path.ClosePath();

                writer.StartElement("Path");
                writer.SetAttribute("Name", target.ResourceName());
                writer.SetAttribute("Data", path.ToString());
                writer.SetAttribute("Stroke", "#00000000");
                writer.SetAttribute("StrokeThickness", "1");
                writer.EndElement();
            }
            foreach (Hyperlink hyperlink in _hyperlinks)
            {
                Obmevel.Graphics.Path path = new Obmevel.Graphics.Path();
                Obmevel.Graphics.Rectangle rectangle = hyperlink.Rectangle;
                Action action = hyperlink.Action;
                path.MoveTo(rectangle.X, rectangle.Y);
                path.LineTo(rectangle.X + rectangle.Width, rectangle.Y);
                path.LineTo(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                path.LineTo(rectangle.X, rectangle.Y + rectangle.Height);
                path.ClosePath();

                writer.StartElement("Path");
                if (action.Type == ActionType.Goto)
                {
                    writer.SetAttribute("FixedPage.NavigateUri", @"../FixedDocument.fdoc#" + ((GotoAction)hyperlink.Action).Target.ResourceName());
                }
                else
                {
                    writer.SetAttribute("FixedPage.NavigateUri", ((URIAction)hyperlink.Action).URI);
                }
                writer.SetAttribute("Data", path.ToString());
                writer.SetAttribute("Fill", "#00000000");
                writer.EndElement();
            }
            writer.EndElement();
            writer.EndElement();
            writer.Flush();

            //Устанавливаем новые данные
            int fromEnd = 26;
            int pos = (int)(_stream.Length - fromEnd);
            byte[] buffer = new byte[fromEnd];
            _stream.Position = pos;
            _stream.Read(buffer, 0, fromEnd);
            _stream.Position = pos;
            _stream.Write(stream.ToArray(), 12, (int)stream.Length - 25);
            _stream.Write(buffer, 0, fromEnd);
        }

        /// <summary>
        /// Подготавливает страницу для закрытия документа
        /// </summary>
        public void Cleanup()
        {
            _stream = null;
            _graphics = null;
            _fonts = null;
            _images = null;
            _targets = null;
            _hyperlinks = null;
        }
    }
}
