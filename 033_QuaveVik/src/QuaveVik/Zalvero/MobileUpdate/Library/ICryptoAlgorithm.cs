/*
 * Cipher engine contract: key it once with SetKey, then encrypt or decrypt buffers.
 */
namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	interface ICryptoAlgorithm
	{
		void SetKey(byte[] key, string password);
		void Encrypt(byte[] input, byte[] output);
		void Decrypt(byte[] input, byte[] output);
	}
}
