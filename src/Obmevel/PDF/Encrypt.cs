/*
 * Derives the owner, master and user keys for a password-protected PDF and writes the matching
 * Encrypt dictionary. CreateKeys pads both passwords to 32 bytes, hashes and enciphers them with
 * the encryptor's MD5 and Cipher, and stores OwnerKey, MasterKey and UserKey on that encryptor.
 * Write reads OwnerKey and UserKey back from the writer's encryptor, so CreateKeys has to run on
 * that same encryptor first. Both methods build the permission word from the document's
 * Permissions.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class Encrypt: Object
	{
		private string _owner;
		private string _user;
		/// <summary>
		/// These 32 bytes fill the rest of a short password and replace an empty or null one
		/// entirely.
		/// </summary>
		static private byte[] Padding = new byte[]
		{
			0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
			0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
		};
		public Encrypt(string owner, string user)
		{
			_owner = owner;
			_user = user;
		}
		public void CreateKeys(Encryptor encryptor)
		{
			System.Text.Encoding encoding = System.Text.Encoding.ASCII;
			// Create the owner key
			byte[] data = new byte[32];
			int length;
			if (_owner != null) length = _owner.Length;
			else length = 0;
			if (length > 0)
			{
				// Passwords over 32 characters are cut to 32, and ASCII encoding gives one byte
				// per character. For "abc", bytes 0 to 2 hold the text and bytes 3 to 31 take the
				// first 29 Padding bytes.
				System.Array.Copy(encoding.GetBytes(_owner), 0, data, 0, Math.Min(length, 32));
				if (length < 32) System.Array.Copy(Padding, 0, data, length, 32 - length);
			}
			else System.Array.Copy(Padding, 0, data, 0, 32);
			// Create the user key
			byte[] user = new byte[32];
			if (_user != null) length = _user.Length;
			else length = 0;
			if (length > 0)
			{
				System.Array.Copy(encoding.GetBytes(_user), 0, user, 0, Math.Min(length, 32));
				if (length < 32) System.Array.Copy(Padding, 0, user, length, 32 - length);
			}
			else System.Array.Copy(Padding, 0, user, 0, 32);
			// Calculate owner key
			byte[] local = encryptor.MD5.ComputeHash(data);
			// The 16-byte hash is rehashed 50 more times, and the result keys the first encryption
			// of the padded user password.
			for (int i = 0; i < 50; i++)
			{
				local = encryptor.MD5.ComputeHash(local);
			}
			MemoryStream ms = encryptor.Cipher.Encrypt(user, local);
			// Nineteen more passes follow, each keyed with the hash XORed byte by byte with the
			// pass number 1 to 19.
			for (int i = 1; i < 20; i++)
			{
				byte[] key = new byte[16];
				for (int j = 0; j < 16; j++) key[j] = (byte)(local[j] ^ i);
				ms.Position = 0;
				ms = encryptor.Cipher.Encrypt(ms, key);
			}
			encryptor.OwnerKey = ms.ToArray();
			// Prepare key for user and master keys
			uint p = 0xFFFFF0C0;
			if (_document.Permissions.Print)
			{
				p |= 4;
				p |= 2048;
			}
			if (_document.Permissions.Modify)
			{
				p |= 8;
				p |= 32;
				p |= 256;
				p |= 1024;
			}
			if (_document.Permissions.Copy)
			{
				p |= 16;
				p |= 512;
			}
			if (_document.Permissions.Add)
			{
				p |= 32;
			}
			ms = new MemoryStream();
			Writer writer = new Writer(ms);
			writer.Write(user);
			writer.Write(encryptor.OwnerKey);
			// The permission word is hashed low byte first, after the padded user password and the
			// owner key.
			writer.Write((byte)(p & 255));
			writer.Write((byte)((p >> 8) & 255));
			writer.Write((byte)((p >> 16) & 255));
			writer.Write((byte)((p >> 24) & 255));
			ms.Position = 0;
			byte[] key1 = encryptor.MD5.ComputeHash(ms);
			for (int i = 0; i < 50; i++)
			{
				key1 = encryptor.MD5.ComputeHash(key1);
			}
			encryptor.MasterKey = key1;
			// Calculate user key
			local = encryptor.MD5.ComputeHash(Padding);
			ms = encryptor.Cipher.Encrypt(local, key1);
			for (int i = 1; i < 20; i++)
			{
				byte[] key = new byte[16];
				for (int j = 0; j < 16; j++) key[j] = (byte)(key1[j] ^ i);
				ms.Position = 0;
				ms = encryptor.Cipher.Encrypt(ms, key);
			}
			// Sixteen random bytes are appended to the enciphered result, so UserKey differs on
			// every call.
			byte[] tail = new byte[16];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(tail);
			}
			ms.Write(tail, 0, tail.Length);
			encryptor.UserKey = ms.ToArray();
		}
		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write(Strings.NewLine);
			Obmevel.PDF.Atoms.Dictionary encrypt = new Obmevel.PDF.Atoms.Dictionary();
			encrypt.WrapBound = 1;
			encrypt.Add(new Name("Filter"), new Name("Standard"));
			encrypt.Add(new Name("Length"), new Integer(128));
			encrypt.Add(new Name("R"), new Integer(3));
			encrypt.Add(new Name("V"), new Integer(2));
			uint permissions = 0xFFFFF0C0;
			if (_document.Permissions.Print)
			{
				permissions |= 4;
				permissions |= 2048;
			}
			if (_document.Permissions.Modify)
			{
				permissions |= 8;
				permissions |= 32;
				permissions |= 256;
				permissions |= 1024;
			}
			if (_document.Permissions.Copy)
			{
				permissions |= 16;
				permissions |= 512;
			}
			if (_document.Permissions.Add)
			{
				permissions |= 32;
			}
			encrypt.Add(new Name("P"), new Integer((int)permissions));
			Encryptor encryptor = writer.Encryptor;
			if (encryptor != null)
			{
				// O and U are written only when the writer has an encryptor; without one the
				// dictionary holds just the handler entries and P.
				encrypt.Add(new Name("O"), new Literal(encryptor.OwnerKey));
				encrypt.Add(new Name("U"), new Literal(encryptor.UserKey));
			}
			encrypt.Write(writer);
			writer.Write(Strings.NewLine);
			writer.Write("endobj");
			writer.Write(Strings.NewLine);
		}
	}
}
