/*
 * PDF brush kinds: solid colour, linear and radial gradients, and texture, each gradient and
 * texture with a Direct form.
 */
namespace Obmevel.Graphics
{
    internal enum BrushType
    {
        SolidColor,
        LinearGradient,
        LinearGradientDirect,
        RadialGradient,
        RadialGradientDirect,
        Texture,
        TextureDirect
    }
}
