/*
 * Holds per-document encryption state: owner, user and master keys set by other code, a shared MD5
 * hasher and a Cipher. UpdateKey derives an object's key from MasterKey and the object number, so
 * MasterKey must be set first. Key stays null until UpdateKey runs, and each call replaces it.
 */
using System.Security.Cryptography;

namespace Obmevel.PDF
{
	internal class Encryptor
	{
		Document _document;

		MD5CryptoServiceProvider _md5;
		Cipher _cipher;

		byte[] _ownerKey;
		byte[] _userKey;

		byte[] _masterKey;
		byte[] _key;

		public Encryptor(Document document)
		{
			_document = document;

			_md5 = new MD5CryptoServiceProvider();
			_cipher = new Cipher();
		}

		public Document Document
		{
			get
			{
				return _document;
			}
		}

		public MD5CryptoServiceProvider MD5
		{
			get
			{
				return _md5;
			}
		}

		public Cipher Cipher
		{
			get
			{
				return _cipher;
			}
		}

		public byte[] OwnerKey
		{
			get
			{
				return _ownerKey;
			}
			set
			{
				_ownerKey = value;
			}
		}

		public byte[] UserKey
		{
			get
			{
				return _userKey;
			}
			set
			{
				_userKey = value;
			}
		}

		public byte[] MasterKey
		{
			get
			{
				return _masterKey;
			}
			set
			{
				_masterKey = value;
			}
		}

		public byte[] Key
		{
			get
			{
				return _key;
			}
		}

		public void UpdateKey(int id)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			Writer writer = new Writer(stream);
			writer.Write(_masterKey);
			// Only the low three bytes of the object number are used, least significant first. The
			// two zero bytes that follow stand for generation number 0.
			writer.Write((byte)(id));
			writer.Write((byte)(id >> 8));
			writer.Write((byte)(id >> 16));
			writer.Write((byte)(0));
			writer.Write((byte)(0));
			// The stream is rewound so that ComputeHash reads the bytes from the start. Key
			// receives the whole 16-byte digest.
			stream.Position = 0L;

			_key = _md5.ComputeHash(stream);
		}
	}
}
