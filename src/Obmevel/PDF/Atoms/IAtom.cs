/*
 * Smallest writable PDF unit: anything that can write itself to a Writer.
 */
namespace Obmevel.PDF.Atoms
{
    internal interface IAtom
    {
        void Write(Writer writer);
    }
}
