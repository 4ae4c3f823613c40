/*
 * Pluggable element contract: an extension loads and saves itself through streams and measures and
 * draws itself. A factory creates extensions by id.
 */
using System.IO;
using Obmevel.Graphics;

namespace Obmevel.Report
{
    public interface IExtension
    {
        string Id { get; }
        string FactoryId { get; }

        void Load(Stream stream);
        void Save(Stream stream);

        Size OnMeasure(IGraphics graphics);
        void OnDraw(IGraphics graphics, float x, float y, float width, float height);
    }

    public interface IExtensionFactory
    {
        IExtension CreateExtension(string id);
    }
}
