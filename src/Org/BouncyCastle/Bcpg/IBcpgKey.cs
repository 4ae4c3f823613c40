/*
 * Contract for a key object that reports its format as a string.
 */
namespace Org.BouncyCastle.Bcpg
{
    public interface IBcpgKey
    {
        string Format { get; }
    }
}
