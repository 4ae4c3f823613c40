/*
 * Ways a PDF stream can be written: default, hex or escaped.
 */
namespace Obmevel.PDF
{
    internal enum StreamFormat
    {
        Default,
        Hex,
        Escape
    }
}
