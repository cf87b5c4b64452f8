/*
 * Adapts RijndaelManaged to the cipher contract in ECB mode with no padding, so output is the same
 * length as input and input must be a whole number of 16-byte blocks. SetKey must run first. It
 * derives the key and then the IV in sequence from one Rfc2898DeriveBytes stream, using the
 * password with the key bytes as salt; the library rejects a salt shorter than eight bytes. With
 * the default sizes this gives a 32-byte key and a 16-byte IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/*
	* On the phone, to have the same behavior as this Desktop-created encryption engine,
	 * you must use MicrosoftTripleDESCryptoServiceProvider (System.Security.Cryptography), 
	 * setting the MicrosoftTripleDESCryptoServiceProvider.BlockSize = 128 and MicrosoftTripleDESCryptoServiceProvider.Padding 
	 * to nopadding on your MicrosoftTripleDESCryptoServiceProvider object.
	 */
	
	class MicrosoftRijndaelManaged : ICryptoAlgorithm
	{
		RijndaelManaged rijndaelManaged;
		ICryptoTransform encryptor;
		ICryptoTransform decryptor;

		#region ICryptoAlgorithm Members

		public void SetKey(byte[] key, string password)
		{
			rijndaelManaged = new RijndaelManaged();
			Rfc2898DeriveBytes kiv = new Rfc2898DeriveBytes(password, key);
			rijndaelManaged.Key = kiv.GetBytes (rijndaelManaged.KeySize / 8);
			rijndaelManaged.IV = kiv.GetBytes (rijndaelManaged.BlockSize / 8);
			rijndaelManaged.Padding = PaddingMode.None;
			rijndaelManaged.Mode = CipherMode.ECB;

			// Transforms are built once per SetKey and reused by every Encrypt and Decrypt call.
			encryptor = rijndaelManaged.CreateEncryptor (rijndaelManaged.Key, rijndaelManaged.IV);
			decryptor = rijndaelManaged.CreateDecryptor (rijndaelManaged.Key, rijndaelManaged.IV);
		}

		public void Encrypt(byte[] input, byte[] output)
		{
			if (input.Length != output.Length)
				throw new System.ApplicationException("input length (" + input.Length.ToString() + ") must be the same as output length (" + output.Length.ToString() + ")");

			// Encrypts through a memory stream, then copies only output.Length bytes back, which
			// matches the input length because no padding is added.
			MemoryStream ms = new MemoryStream();
			CryptoStream crpt = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
			crpt.Write(input, 0, input.Length);
			crpt.FlushFinalBlock ();
			Buffer.BlockCopy(ms.ToArray (), 0, output, 0, output.Length);
		}

		public void Decrypt(byte[] input, byte[] output)
		{
			if (input.Length != output.Length)
				throw new System.ApplicationException("input length (" + input.Length.ToString() + ") must be the same as output length (" + output.Length.ToString() + ")");

			new CryptoStream(new MemoryStream (input), decryptor, CryptoStreamMode.Read).Read(output, 0, output.Length);
		}
		#endregion
	}
}
