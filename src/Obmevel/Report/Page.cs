/*
 * Page contract that can draw onto any graphics surface or publish as PDF or XPS to a file or a
 * stream.
 */
using Obmevel.Graphics;
using System.IO;

namespace Obmevel.Report
{
    public enum FileFormat
    {
        PDF,
        XPS
    }

    public interface IPage
    {
        void Draw(Obmevel.Graphics.IGraphics graphics);

        void Publish(string fileName, FileFormat format);
        void Publish(Stream stream, FileFormat format);
    }
}
