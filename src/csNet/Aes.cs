using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace csNet
{
	/// <summary>
	/// AES-CBC with PKCS7 padding. The key is the SHA-256 of the key string, the IV the MD5 of the IV string.
	/// With bCRC the encrypted bytes are preceded by a one-byte checksum (XOR) of the plain body.
	/// </summary>
	public class Aes
	{
		byte[] m_Key;
		byte[] m_Iv;

		public Aes(string key, string iv)
		{
			m_Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
			m_Iv = MD5.HashData(Encoding.UTF8.GetBytes(iv));
		}

		System.Security.Cryptography.Aes Cipher()
		{
			System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
			aes.Key = m_Key;
			return aes;
		}

		static byte Crc(ReadOnlySpan<byte> data)
		{
			byte crc = 0;
			foreach (byte b in data)
				crc ^= b;
			return crc;
		}

		public byte[] Encrypt(byte[] plain, int length, bool bCRC = false)
		{
			using (System.Security.Cryptography.Aes aes = Cipher())
			{
				byte[] enc = aes.EncryptCbc(plain.AsSpan(0, length), m_Iv);
				if (!bCRC)
					return enc;
				byte[] result = new byte[enc.Length + 1];
				result[0] = Crc(plain.AsSpan(0, length));
				enc.CopyTo(result, 1);
				return result;
			}
		}

		public byte[] Decrypt(MemoryStream stream, int length)
		{
			return Decrypt(stream.GetBuffer(), length, false);
		}

		/// <summary>
		/// The plain bytes, or null when the data does not decrypt or its checksum byte is wrong.
		/// </summary>
		public byte[] Decrypt(byte[] enc, int length, bool bCRC)
		{
			int skip = bCRC ? 1 : 0;
			try
			{
				using (System.Security.Cryptography.Aes aes = Cipher())
				{
					byte[] plain = aes.DecryptCbc(enc.AsSpan(skip, length - skip), m_Iv);
					if (bCRC && enc[0] != Crc(plain))
						return null;
					return plain;
				}
			}
			catch (Exception e)
			{
				log.write("AES decrypt failed: {0}", e.Message);
				return null;
			}
		}
	}
}
