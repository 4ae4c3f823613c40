/*
 * Abstract PDF numeric atom; subclasses supply the Write output.
 */
namespace Obmevel.PDF.Atoms
{
	internal abstract class Number:IAtom
	{
		public abstract void Write(Writer writer);
	}
}
