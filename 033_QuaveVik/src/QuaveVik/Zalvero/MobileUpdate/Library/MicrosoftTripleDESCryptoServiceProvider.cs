/*
 * Adapts TripleDESCryptoServiceProvider to the cipher contract in ECB mode with no padding, so
 * output is the same length as input. The default 64-bit block means input must be a multiple of 8
 * bytes. SetKey must run first. It fills a 24-byte key and then an 8-byte IV, in that order, from
 * one Rfc2898DeriveBytes stream keyed by the password with the key bytes as salt; the library
 * rejects a salt under eight bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/*
	 * On the phone, to have the same behavior as this Desktop-created encryption engine,
	 * you must use Cryptography.SymmetricAlgorithm.TripleDes (Cryptography), 
	 * setting the SymmetricAlgorithm.BlockSize = 128 and SymmetricAlgorithm.Padding 
	 * to nopadding on your SymmetricAlgorithm TripleDes object.
	 */
	class MicrosoftTripleDESCryptoServiceProvider : ICryptoAlgorithm
	{
		TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider;
		ICryptoTransform encryptor;
		ICryptoTransform decryptor;
		
		#region ICryptoAlgorithm Members

		public void SetKey(byte[] key, string password)
		{
			tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
			Rfc2898DeriveBytes kiv = new Rfc2898DeriveBytes(password, key);
			tripleDESCryptoServiceProvider.Key = kiv.GetBytes(tripleDESCryptoServiceProvider.KeySize / 8);
			tripleDESCryptoServiceProvider.IV = kiv.GetBytes(tripleDESCryptoServiceProvider.BlockSize / 8);
			tripleDESCryptoServiceProvider.Padding = PaddingMode.None;
			tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
			// Encryptor and decryptor are created once here and shared by every later call, so
			// calling SetKey again rekeys both directions.
			encryptor = tripleDESCryptoServiceProvider.CreateEncryptor(tripleDESCryptoServiceProvider.Key, tripleDESCryptoServiceProvider.IV);
			decryptor = tripleDESCryptoServiceProvider.CreateDecryptor(tripleDESCryptoServiceProvider.Key, tripleDESCryptoServiceProvider.IV);
		}

		public void Encrypt(byte[] input, byte[] output)
		{
			if (input.Length != output.Length)
				throw new System.ApplicationException("input length (" + input.Length.ToString() + ") must be the same as output length (" + output.Length.ToString() + ")");

			// FlushFinalBlock completes the last block; with no padding it throws if the input is
			// not block-aligned.
			MemoryStream ms = new MemoryStream();
			CryptoStream crpt = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
			crpt.Write(input, 0, input.Length);
			crpt.FlushFinalBlock ();
			Buffer.BlockCopy(ms.ToArray(), 0, output, 0, output.Length);
		}

		public void Decrypt(byte[] input, byte[] output)
		{
			if (input.Length != output.Length)
				throw new System.ApplicationException("input length (" + input.Length.ToString() + ") must be the same as output length (" + output.Length.ToString() + ")");

			new CryptoStream(new MemoryStream(input), decryptor, CryptoStreamMode.Read).Read(output, 0, output.Length);
		}
		#endregion
	}
}
