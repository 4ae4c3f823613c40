/*
 * Internal contract for objects that are referenced by a resource name.
 */
namespace Obmevel.Graphics.Fonts
{
    internal interface IResource
    {
        string ResourceName { get; }
    }
}
