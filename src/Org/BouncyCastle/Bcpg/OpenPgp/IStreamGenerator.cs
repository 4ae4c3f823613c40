/*
 * Contract for generators whose output is finished by calling Close.
 */
namespace Org.BouncyCastle.Bcpg.OpenPgp
{
    public interface IStreamGenerator
    {
        void Close();
    }
}
