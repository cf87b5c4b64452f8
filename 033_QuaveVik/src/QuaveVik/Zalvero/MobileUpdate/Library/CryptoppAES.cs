using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/// <summary>
	/// On the phone, to have the same behavior as this Desktop-created encryption engine,
	/// You must use Cryptography.SymmetricAlgorithm.TripleDes (Cryptography), 
	/// setting the SymmetricAlgorithm.BlockSize = 128 and SymmetricAlgorithm.Padding 
	/// to nopadding on your SymmetricAlgorithm TripleDes object.
	/// </summary>
	internal class CryptoppAES : ICryptoAlgorithm
	{
		const int KeySize = 256 / 8;
		const int BlockSize = 128 / 8;
		private byte[] m_key;
		private byte[] m_iv;

		/// <summary>
		/// Encrypt the buffer
		/// </summary>
		/// <param name="output">output buffer</param>
		/// <param name="input">input buffer</param>
		/// <param name="length">length to encrypt</param>
		/// <param name="key">encryption key</param>
		/// <param name="keyLength">encryption key length</param>
		/// <param name="iv">initialization vector</param>
		/// <returns>return false if there is a problem</returns>
		[DllImport("CryptoppWrapper.dll", EntryPoint="?Encrypt@@YA_NPAEPBEI1I1@Z")]
		static extern bool PrivateEncrypt(byte[] output, byte[] input, uint length, byte[] key, uint keyLength, byte[] iv);

		[DllImport("CryptoppWrapper.dll", EntryPoint="?Decrypt@@YA_NPAEPBEI1I1@Z")]
		private static extern bool PrivateDecrypt(byte[] output, byte[] input, uint length, byte[] key, uint keyLength, byte[] iv);

		#region ICryptoAlgorithm Members

		public void SetKey(byte[] key, string password)
		{
			Rfc2898DeriveBytes kiv = new Rfc2898DeriveBytes(password, key);
			m_key = kiv.GetBytes (KeySize);
			m_iv = kiv.GetBytes (BlockSize);
		}

		public void Encrypt(byte[] input, byte[] output)
		{
			if (input.Length != output.Length)
				throw new System.ApplicationException("input length (" + input.Length.ToString() + ") must be the same as output length (" + output.Length.ToString() + ")");

			if (!PrivateEncrypt(output, input, (uint)input.Length, m_key, (uint)m_key.Length, m_iv))
				throw new System.ApplicationException("Encryption failed");
		}

		public void Decrypt(byte[] input, byte[] output)
		{
			if (input.Length != output.Length)
				throw new System.ApplicationException("input length (" + input.Length.ToString() + ") must be the same as output length (" + output.Length.ToString() + ")");

			if (!PrivateDecrypt(output, input, (uint)input.Length, m_key, (uint)m_key.Length, m_iv))
				throw new System.ApplicationException("Decryption failed");
		}
		#endregion
	}
}
