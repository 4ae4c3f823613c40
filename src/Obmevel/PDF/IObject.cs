/*
 * Internal PDF object contract: a writable atom with an owning Document, a numeric Id, and
 * AddNotify.
 */
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
    internal interface IObject : IAtom
    {
        Document Document { get; set; }
        int Id { get; set; }
        void AddNotify();
    }
}
