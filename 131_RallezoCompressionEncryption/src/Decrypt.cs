using System;
using System.Security ;
using System.Security.Cryptography ;
using System.IO ;

namespace Rallezo.CompressionEncryption
{
	/// <summary>
	/// Decrypts a stream or a passed string
	/// </summary>
	public sealed class Decrypt
	{

		private int keySize;
		private int blockSize;
		private string alogrithm;


		private SymmetricAlgorithm cipher ;


		/// <summary>
		/// Creates a new decryptor with the given encryption paramters
		/// </summary>
		/// <param name="keySize">Key size to use</param>
		/// <param name="blockSize">Block size to use. </param>
		/// <param name="algorithm">Algorithm employed for encryption.</param>
		/// <remarks>If incorrect blocksize or keysize is specified then it sets these values to the maximum permitted by the algorithm.
		/// If any unknown algorithm is employed then it throws an ApplicationException.
		/// </remarks>
		public Decrypt (int keySize, int blockSize, string algorithm)
		{
			this.keySize = keySize;
			this.blockSize = blockSize;
			this.alogrithm = algorithm;

			cipher = SymmetricAlgorithm.Create (algorithm);

			if (cipher != null)
			{
				//set the encryption parameters
				if(!(keySize <= cipher.LegalKeySizes[0].MaxSize && keySize > 0))
				{	//key size not acceptable
					keySize = cipher.LegalKeySizes[0].MaxSize;
				}
				if(!(blockSize <= cipher.LegalBlockSizes[0].MaxSize && blockSize > 0))
				{//block size not acceptable
					blockSize = cipher.LegalBlockSizes[0].MaxSize;
				}
				//set the encryption parameters
				try
				{
					cipher.KeySize = keySize;				//key size allowed by the alogrithm
					cipher.BlockSize = blockSize;			//block size allowed
				}
				catch
				{
					cipher.KeySize = cipher.LegalKeySizes[0].MaxSize;		//key size allowed by the alogrithm
					cipher.BlockSize = cipher.LegalBlockSizes[0].MaxSize; //block size allowed
				}
				cipher.Mode = CipherMode.CBC ;		//can be CFB too
				cipher.Padding = PaddingMode.PKCS7 ;	//set the padding mode
			}
			else
			{
				throw new System.ApplicationException ("Unknown encryption algorithm employed - " + algorithm );
			}

		}


		/// <summary>
		/// Creates a new Decryptor with default Encryption parameters
		/// </summary>
		/// <remarks>It uses Triple DES with maximum key and block size to perform the action.</remarks>
		public Decrypt():this(-1,-1,"TripleDES"){}
		
		
		/// <summary>
		/// Decrypts the passed stream with the passed parameters
		/// </summary>
		/// <param name="inputStream">Input stream containing the encrypted data.<see cref="System.IO.Stream"></see></param>
		/// <param name="iv">Byte array containing the Initialization vector.</param>
		/// <param name="key">The byte array containing the key used for encryption.</param>
		/// <returns>The output containing the decrypted data. <see cref="System.IO.Stream"></see></returns>
		private Stream decryptData (Stream inputStream, byte[] iv , byte[] key )
		{
			int noBytes ;

			cipher.Key = key;					    //Create the key and assign to the algo
			cipher.IV = iv;							//Assign the Initialization Vector to the Algo

			ICryptoTransform cryptoTransform = cipher.CreateDecryptor();	//Create the decryptor
	

			MemoryStream outStream = new MemoryStream();

			//attach a cryptostream to the memory stream which is actually 
			//connected to back to the memory stream
			CryptoStream encStream = new CryptoStream (outStream ,cryptoTransform ,
				CryptoStreamMode.Write );

			//copy 1000 bytes at a time from the input stream to the crypto stream and then
			//from the crypto stream to the memory stream
			byte[] buffer = new byte [1000];
			noBytes = inputStream.Read (buffer , 0 , 1000) ;

			while (noBytes >0)
			{
				encStream.Write (buffer , 0 , noBytes);
				noBytes = inputStream.Read (buffer , 0 , 1000) ;
			}
			//flush it
			encStream.FlushFinalBlock();					// Start decoding.
			
			outStream.Seek (0, SeekOrigin.Begin);			//Move back to before the beginning the stream
			
			return outStream;
		}


		/// <summary>
		/// Decrypts the data in the given string and returns the data into the stream
		/// </summary>
		/// <param name="stringToDecrypt">Base-64 encoded encrypted string containing the data to be decrypted.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption. <remarks>It is the same index which was returned
		///  when the encryption was takinplace.</remarks></param>
		/// <param name="iv">The initialization vector to be used for decryption.</param>
		/// <returns>Stream containing the decrypted data.  <see cref="System.IO.Stream"></see></returns>
		public Stream DecryptData(string stringToDecrypt , int keyIndex , byte[] iv )
		{
			byte[] data =  Convert.FromBase64String (stringToDecrypt) ;
			Stream inputStream =  new MemoryStream (data);

			byte[] key = Helper.RetrieveKey (alogrithm , keyIndex) ;

			Stream outputStream = decryptData (inputStream , iv  , key) ;
			return outputStream;
		}


		/// <summary>
		/// Decrypts the data from the given stream and returns the data into the stream resource
		/// </summary>
		/// <param name="streamToDecrypt">Input stream <see cref="System.IO.Stream"></see> containing encrypted data to be decrypted.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption. <remarks>It is the same index which was returned
		///  when the encryption was takinplace.</remarks></param>
		/// <param name="iv">The initialization vector to be used for decryption.</param>
		/// <returns>Stream containing the decrypted data. <see cref="System.IO.Stream"></see></returns>
		public Stream DecryptData(Stream streamToDecrypt , int keyIndex , byte[] iv)
		{
			byte[] key = Helper.RetrieveKey (alogrithm , keyIndex) ;
			Stream outputStream = decryptData (streamToDecrypt , iv  , key) ;
			return outputStream;
		}

		
		/// <summary>
		/// Decrypts the data from the input string and returns the data in the form of a stream resource.
		/// </summary>
		/// <param name="stringToDecrypt">The input base64 encoded string which needs to be decrypted.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption. <remarks>It is the same index which was returned
		///  when the encryption was takinplace.</remarks></param>
		/// <param name="iv">The initialization vector (base-64 encoded) to be used for decryption.</param>
		/// <returns>Stream to the plaintext which was encrypted.</returns>
		public Stream DecryptData(string stringToDecrypt , int keyIndex , string iv)
		{
			byte[] data =  Convert.FromBase64String (stringToDecrypt) ;
			Stream inputStream =  new MemoryStream (data);

			byte[] key = Helper.RetrieveKey (alogrithm , keyIndex) ;
			byte[] initVector = Convert.FromBase64String (iv); 
			Stream outputStream = decryptData (inputStream , initVector , key ) ;
			return outputStream;

		}


		/// <summary>
		/// Decrypts the data from the input stream and returns the stream to the decrypted data.
		/// </summary>
		/// <param name="streamToDecrypt">THe input stream with the data to be decrypted.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption. <remarks>It is the same index which was returned
		///  when the encryption was takinplace.</remarks></param>
		/// <param name="iv">The initialization vector (base-64 encoded) to be used for decryption.</param>
		/// <returns>Stream to the plaintext which was encrypted.</returns>
		public Stream DecryptData(Stream streamToDecrypt , int keyIndex , string iv)
		{

			byte[] key = Helper.RetrieveKey (alogrithm , keyIndex) ;
			byte[] initVector = Convert.FromBase64String (iv); 

			Stream outputStream = decryptData (streamToDecrypt , initVector , key) ;
			return outputStream;

		}


		/// <summary>
		/// Decrypting and decompressing the data encrypted and compressed in the input string.
		/// </summary>
		/// <param name="stringToDecryptAndDecompress">The encrypted and compressed data.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption</param>
		/// <param name="iv">The Initialization vector to be used for decryption.</param>
		/// <returns>THe plain text. </returns>
		public string DecryptAndDecompress(string stringToDecryptAndDecompress,int keyIndex , byte[] iv)
		{
			return Helper.DecryptAndDecompress (stringToDecryptAndDecompress , keyIndex , iv) ;
		}


		/// <summary>
		/// Decrypting and decompressing the data encrypted and compressed in the input string.
		/// </summary>
		/// <param name="stringToDecryptAndDecompress">The encrypted and compressed data.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption</param>
		/// <param name="iv">The Initialization vector (base-64 encoded) to be used for decryption.</param>
		/// <returns>The plain text.</returns>
		public string DecryptAndDecompress(string stringToDecryptAndDecompress,int keyIndex , string iv)
		{
			return Helper.DecryptAndDecompress (stringToDecryptAndDecompress , keyIndex , iv) ;
		}

	}
	
	
}
