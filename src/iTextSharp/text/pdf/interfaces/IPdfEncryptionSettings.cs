/*
 * Encryption settings for PDF writing, in two forms. The password form takes user and owner
 * passwords as byte arrays. The certificate form takes X.509 certificates from BouncyCastle with a
 * permissions array alongside. Both take an integer encryption type, and permissions are bit flags
 * combined with OR, so allowing printing and copying means passing the two flags ORed into one
 * int.
 */
using Org.BouncyCastle.X509;


namespace iTextSharp.text.pdf.interfaces
{
	/// <summary>
	/// The certificate overload lines certs and permissions up by position, so certs[i] gets
	/// permissions[i]; two recipients mean two certificates and two permission masks, one per
	/// entry.
	/// </summary>
	public interface IPdfEncryptionSettings
	{
		/** Sets the encryption options for this document. The userPassword and the
	 * ownerPassword can be null or have zero length. In this case the ownerPassword
	 * is replaced by a random string. The open permissions for the document can be
	 * AllowPrinting, AllowModifyContents, AllowCopy, AllowModifyAnnotations,
	 * AllowFillIn, AllowScreenReaders, AllowAssembly and AllowDegradedPrinting.
	 * The permissions can be combined by ORing them.
	 * @param userPassword the user password. Can be null or empty
	 * @param ownerPassword the owner password. Can be null or empty
	 * @param permissions the user permissions
	 * @param encryptionType the type of encryption. It can be one of STANDARD_ENCRYPTION_40, STANDARD_ENCRYPTION_128 or ENCRYPTION_AES_128.
	 * Optionally DO_NOT_ENCRYPT_METADATA can be ored to output the metadata in cleartext
	 * @throws DocumentException if the document is already open
	 */
		void SetEncryption(byte[] userPassword, byte[] ownerPassword, int permissions, int encryptionType);
		
		/** Sets the certificate encryption options for this document. An array of one or more public certificates
	 * must be supplied together with an array of the permissions for each certificate.
	 * The open permissions for the document can be
	 * AllowPrinting, AllowModifyContents, AllowCopy, AllowModifyAnnotations,
	 * AllowFillIn, AllowScreenReaders, AllowAssembly and AllowDegradedPrinting.
	 * The permissions can be combined by ORing them.
	 * Optionally DO_NOT_ENCRYPT_METADATA can be ored to output the metadata in cleartext
	 * @param certs the public certificates to be used for the encryption
	 * @param permissions the user permissions for each of the certificates
	 * @param encryptionType the type of encryption. It can be one of STANDARD_ENCRYPTION_40, STANDARD_ENCRYPTION_128 or ENCRYPTION_AES_128
	 * @throws DocumentException if the document is already open
	 */
		void SetEncryption(X509Certificate[] certs, int[] permissions, int encryptionType);
	}
}
