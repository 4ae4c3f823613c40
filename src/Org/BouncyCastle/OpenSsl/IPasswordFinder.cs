/*
 * Contract that supplies a password as a character array.
 */
namespace Org.BouncyCastle.OpenSsl
{
    public interface IPasswordFinder
    {
        char[] GetPassword();
    }
}
