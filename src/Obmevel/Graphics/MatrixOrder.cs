/*
 * Order in which a matrix combines with another: append or prepend.
 */
namespace Obmevel.Graphics
{
    public enum MatrixOrder
    {
        Append,
        Prepend
    }
}
