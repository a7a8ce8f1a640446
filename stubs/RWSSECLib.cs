// Stands in for RWSSECLib.RWSCryptClass, the native COM crypto library (not to be had), with .NET's
// own crypto: RSA key pairs (RSA XML strings) and RSA text encryption, password-based string
// encryption (PBKDF2 + AES, Base64 text), Base64 of strings and byte arrays. HexDecode and HashStr,
// used only by the licence check, refuse.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RWSSECLib
{
	public class RWSCryptClass
	{
		public void GenerateRSAKey(uint KeyLength, out string PrivKey, out string PubKey)
		{
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider((int)KeyLength))
			{
				PrivKey = rsa.ToXmlString(true);
				PubKey = rsa.ToXmlString(false);
			}
		}

		// UTF-8 text in blocks of the key size less PKCS#1 padding, Base64 of the joined blocks.
		public void RSAEncryptString(string PubKey, string InString, out string OutString)
		{
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.FromXmlString(PubKey);
				OutString = Convert.ToBase64String(RSABlocks(rsa, Encoding.UTF8.GetBytes(InString), rsa.KeySize / 8 - 11, true));
			}
		}

		public void RSADecryptString(string PrivKey, string InString, out string OutString)
		{
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.FromXmlString(PrivKey);
				OutString = Encoding.UTF8.GetString(RSABlocks(rsa, Convert.FromBase64String(InString), rsa.KeySize / 8, false));
			}
		}

		static byte[] RSABlocks(RSACryptoServiceProvider rsa, byte[] data, int block, bool encrypt)
		{
			MemoryStream ms = new MemoryStream();
			for (int i = 0; i < data.Length; i += block)
			{
				byte[] part = new byte[Math.Min(block, data.Length - i)];
				Array.Copy(data, i, part, 0, part.Length);
				byte[] res = encrypt ? rsa.Encrypt(part, false) : rsa.Decrypt(part, false);
				ms.Write(res, 0, res.Length);
			}
			return ms.ToArray();
		}

		// Base64 of an 8-byte salt followed by the AES-CBC cipher text; key and IV from PBKDF2.
		public void EncryptString(string InString, string Password, out string OutString)
		{
			byte[] salt = new byte[8];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
			byte[] data = Encoding.UTF8.GetBytes(InString);
			using (ICryptoTransform t = Aes(Password, salt).CreateEncryptor())
			{
				byte[] enc = t.TransformFinalBlock(data, 0, data.Length);
				byte[] all = new byte[8 + enc.Length];
				salt.CopyTo(all, 0);
				enc.CopyTo(all, 8);
				OutString = Convert.ToBase64String(all);
			}
		}

		public void DecryptString(string InString, string Password, out string OutString)
		{
			byte[] all = Convert.FromBase64String(InString);
			byte[] salt = new byte[8];
			Array.Copy(all, salt, 8);
			using (ICryptoTransform t = Aes(Password, salt).CreateDecryptor())
				OutString = Encoding.UTF8.GetString(t.TransformFinalBlock(all, 8, all.Length - 8));
		}

		static SymmetricAlgorithm Aes(string password, byte[] salt)
		{
			Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, 1000);
			SymmetricAlgorithm aes = System.Security.Cryptography.Aes.Create();
			aes.Key = kdf.GetBytes(32);
			aes.IV = kdf.GetBytes(16);
			return aes;
		}

		public void Base64Encode(string InString, out string OutString)
		{
			OutString = Convert.ToBase64String(Encoding.UTF8.GetBytes(InString));
		}

		public void Base64Decode(string InString, out string OutString)
		{
			OutString = Encoding.UTF8.GetString(Convert.FromBase64String(InString));
		}

		public void Base64EncodeArray(object InArray, out string OutString)
		{
			OutString = Convert.ToBase64String((byte[])InArray);
		}

		public void Base64DecodeArray(string InString, out object OutArray)
		{
			OutArray = Convert.FromBase64String(InString);
		}

		// Used only by the licence check: no licence data is decoded here.
		public void HexDecode(string InString, out string OutString)
		{
			throw new NotSupportedException("HexDecode is not available in this stand-in");
		}

		public void HashStr(string InString, out string OutString)
		{
			throw new NotSupportedException("HashStr is not available in this stand-in");
		}
	}
}
