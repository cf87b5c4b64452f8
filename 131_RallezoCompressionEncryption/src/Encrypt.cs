using System;
using System.Security ;
using System.Security.Cryptography ;
using System.IO ;
namespace Rallezo.CompressionEncryption
{
	/// <summary>
	/// Provides encryption services for data 
	/// </summary>
	/// <remarks>Is required for encrypting the compressed data and output the result into a stream
	/// or a string.
	/// </remarks>
	public sealed class Encrypt
	{

		private int keySize;
		private int blockSize;
		private string alogrithm;
		private SymmetricAlgorithm cipher ;
        
		/// <summary>
		/// Creates a new type using the requested encryption parameters
		/// </summary>
		/// <param name="keySize">Key size to use</param>
		/// <param name="blockSize">Block size to use. </param>
		/// <param name="algorithm">Algorithm employed for encryption.</param>
		/// <remarks>If incorrect blocksize or keysize is specified then it sets these values to the maximum permitted by the algorithm.
		/// If any unknown algorithm is employed then it throws an ApplicationException.
		/// </remarks>
		public Encrypt (int keySize, int blockSize, string algorithm)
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
		/// Creates a new instance of the type using default encryption parameters using Triple DES.
		/// </summary>
		/// <remarks>Default value is Triple DES, Max Key Size, Max Block Size</remarks>
		public Encrypt():this(-1 , -1 , "TripleDES"){}
		
		
		/// <summary>
		/// Encrypts the input data using the selected key which is provided and assigns the initialization vector as out param.
		/// </summary>
		/// <param name="inputStream">The input stream resource.</param>
		/// <param name="key">The key used to encrypt the data.</param>
		/// <param name="iv">Initialization vector assigned.</param>
		/// <returns>The encrypted stream. <see cref="System.IO.Stream"></see></returns>
		private Stream encryptData (Stream inputStream , byte[] key , out byte[] iv)
		{

			cipher.GenerateIV() ;						//Create a new IV
			iv =  cipher.IV ;							//provide it to the encryptor

			cipher.Key = key;							//Create the key and assign to the algo
			
            ICryptoTransform cryptoTransform = cipher.CreateEncryptor();	//Create the encryptor
			

			MemoryStream outStream = new MemoryStream();


			//attach a cryptostream to the memory stream which is actually 
			//connected to back to the memory stream
			CryptoStream encStream = new CryptoStream (outStream ,cryptoTransform ,
				CryptoStreamMode.Write );

			//copy 1000 bytes at a time from the input stream to the crypto stream and then
			//from the crypto stream to the memory stream
			byte[] buffer = new byte [1000];
			int noBytes = inputStream.Read (buffer , 0 , 1000) ;

			while (noBytes >0)
			{
				encStream.Write (buffer , 0 , noBytes);
				noBytes = inputStream.Read (buffer , 0 , 1000) ;
			}

			//flush the buffer 
			encStream.FlushFinalBlock();
			
			outStream.Seek (0, SeekOrigin.Begin);			//reset the stream this is very important
			
			return outStream;


		}

		/// <summary>
		/// Encrypts teh data from the input string and returns a stream resource pointing to the encrypted data.
		/// </summary>
		/// <param name="stringToEncrypt">THe input data string which needs to be encrypted.</param>
		/// <param name="keyIndex">The index of the key used for encrypting the data.</param>
		/// <param name="iv">The iinitialization vector used for the usage of decryption.</param>
		/// <returns> The stream resource with the encrypted data <see cref="System.IO.Stream"></see></returns>
		public Stream EncryptData(string stringToEncrypt ,out int keyIndex , out byte[] iv)
		{
			keyIndex = Helper.GetRandomDigit ();
			byte[] key = Helper.RetrieveKey (alogrithm, keyIndex) ;
			
			byte[] data =  System.Text.Encoding.UTF8.GetBytes (stringToEncrypt) ;
			Stream inputStream =  new MemoryStream (data);

			Stream outputStream = encryptData (inputStream , key , out iv ) ;
			return outputStream;
		}


		/// <summary>
		/// Encrypts the data from the input stream and returns a stream to the encrypted data <see cref="System.IO.Stream"></see>
		/// </summary>
		/// <param name="streamToEncrypt">The stream to the data which needs to be encrypted.</param>
		/// <param name="keyIndex">The index of the key to be used for the encryption.</param>
		/// <param name="iv">The initialization vector which needs to be used for decrypting the data.</param>
		/// <returns></returns>
		public Stream EncryptData(Stream streamToEncrypt , out int keyIndex , out byte[] iv)
		{
			keyIndex = Helper.GetRandomDigit ();
			byte[] key = Helper.RetrieveKey (alogrithm , keyIndex) ;

			Stream outputStream = encryptData (streamToEncrypt ,  key , out iv) ;
			return outputStream;
		

		}

		/// <summary>
		/// Compress and encrypts the input string with the selected key during run-time initialization return the
		/// key index to be utilized for decryption.
		/// </summary>
		/// <param name="stringToCompressEncrypt">The input string which needs to be compressed and encrpted.</param>
		/// 
		/// 	/// <param name="keyIndex">THe key index of the key to be used to decrpyt the data encrypted.</param>
		/// <param name="iv">The byte array containing the initialization vector which is needed for decryption.</param>
		/// <returns>THe compressed and enrypted contents of the stream.</returns>
		public string CompressAndEncrypt(string stringToCompressEncrypt ,out Int32 keyIndex , out byte [] iv)
		{
			return Helper.CompressAndEncrypt (stringToCompressEncrypt , out keyIndex ,out iv) ;
		}

		/// <summary>
		/// Compress and encrypts the contents of the input stream with the selected key during run-time initialization and returns the
		/// key index to be utilized for decryption.
		/// </summary>
		/// <param name="streamToCompressEncrypt">The stream which contians the data which needs to be compressed and encrypted</param>
		/// <param name="keyIndex">THe key index of the key to be used to decrpyt the data encrypted.</param>
		/// <param name="iv">The byte array containing the initialization vector which is needed for decryption.</param>
		/// <returns>THe base -64 encrypted string containing the compressed and encrpyted contents of the stream.</returns>
		public string CompressAndEncrypt(Stream streamToCompressEncrypt , out Int32 keyIndex , out byte [] iv)
		{
			return Helper.CompressAndEncrypt (streamToCompressEncrypt , out keyIndex , out iv) ;
		}

	}
}
