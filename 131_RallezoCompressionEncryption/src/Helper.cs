using System;
using System.Resources;
using System.Reflection ;
using System.IO ;
using System.Text;
namespace Rallezo.CompressionEncryption
{
	/// <summary>
	/// Helper class for holding common methods which are utilized by the encryption and compression assemblies
	/// </summary>
	class Helper
	{
		/// <summary>
		/// Res Man instance 
		/// </summary>
		private static ResourceManager stringTable ;
		
		/// <summary>
		/// Public Parameterless constructor
		/// </summary>
		public Helper()
		{
			
		}

		/// <summary>
		/// Static Constructor for the Helper class which basically loads up the resources from the appropriate assembly.
		/// </summary>
		static Helper()
		{
			//load the resources from this assembly
			Assembly asm  =  Assembly.GetExecutingAssembly();
			//create a new Resource manager by which we can access the resources from the assembly
			stringTable  = new ResourceManager("Rallezo.CompressionEncryption.MiscResources" , asm) ;
			
		}

		/// <summary>
		/// Retrieves the key from the assembly if it exists using the keyIndex which was returned by it.
		/// </summary>
		/// <param name="algorithm">The encryption alogrithm being employed.</param>
		/// <param name="index">The index of the key to be retrieved from the resource (the keyIndex which was returned when the 
		/// encryption was taking place).</param>
		/// <returns>The array of the bytes containing the key specified by the index</returns>
		public static byte[] RetrieveKey(string algorithm, int index)
		{
			if (stringTable != null)     //check that we got the resource up
			{
				string strKeyIndex = string.Format ("{0}key{1}" , algorithm , index ) ;
				string base64Key = stringTable.GetString (strKeyIndex) ;
				if (base64Key != null)   //retrieve from the resource using a random number which we return as out param
				{
					return Convert.FromBase64String (base64Key) ;
				}
			}
			return null ;
		}
		
		/// <summary>
		/// Returns a random digit / number
		/// </summary>
		/// <remarks>Here we will be returning a single digit integer value.</remarks>
		/// <returns>Integer containing the single digit random number.</returns>
		public static int GetRandomDigit ()
		{

			//generate a random number each time we are called (based on the current ticks count)
			//to minimize the duplication of values
			Random rand = new Random((int)DateTime.Now.Ticks) ;
			int reqdValue = rand.Next() % 10 + 1;		//we don't want zero's so add one here

			return reqdValue ;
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
		public static string CompressAndEncrypt(string stringToCompressEncrypt ,out Int32 keyIndex , out byte [] iv)
		{
			Compress comp = new Compress() ;		//create a new Compression type

			//First compress the stream into compressed stream
			Stream cs = comp.CompressData (stringToCompressEncrypt) ;

			//Next Encrypt the stream into an encrypted stream
			Encrypt en = new Encrypt() ;
			
			//set the reference for the key which is returned to us.
			Stream	encryptedStream = en.EncryptData (cs , out keyIndex ,out iv) ;
			MemoryStream es  = encryptedStream as MemoryStream;		//cast it to the memory stream
			byte[] data = es.ToArray () ;				//literally push the content out as bytes
			string encryptedString = Convert.ToBase64String (data) ;		//convert the data bytes into a base-64 string
			
			return encryptedString ;		//return back the encrypted string

		}

		/// <summary>
		/// Compress and encrypts the contents of the input stream with the selected key during run-time initialization and returns the
		/// key index to be utilized for decryption.
		/// </summary>
		/// <param name="streamToCompressEncrypt">The stream which contians the data which needs to be compressed and encrypted</param>
		/// <param name="keyIndex">THe key index of the key to be used to decrpyt the data encrypted.</param>
		/// <param name="iv">The byte array containing the initialization vector which is needed for decryption.</param>
		/// <returns>THe base -64 encrypted string containing the compressed and encrpyted contents of the stream.</returns>
		public static string CompressAndEncrypt(Stream streamToCompressEncrypt , out Int32 keyIndex , out byte [] iv)
		{
			Compress comp = new Compress() ;		//create a new Compression type

			//First compress the stream into compressed stream
			Stream	cs = comp.CompressData (streamToCompressEncrypt) ;

			//Next Encrypt the stream into an encrypted stream
			Encrypt en = new Encrypt() ;
			
			//set the reference for the key which is returned to us.
			Stream	encryptedStream = en.EncryptData (cs , out keyIndex , out iv) ;
			MemoryStream es  = encryptedStream as MemoryStream;		//cast it to the memory stream
			byte[] data = es.ToArray () ;				//literally push the content out as bytes
			string encryptedString = Convert.ToBase64String (data) ;		//convert the data bytes into a base-64 string
			
			return encryptedString ;		//return back the encrypted string

		}

		/// <summary>
		/// Decrypting and decompressing the data encrypted and compressed in the input string.
		/// </summary>
		/// <param name="stringToDecryptAndDecompress">The encrypted and compressed data.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption</param>
		/// <param name="iv">The Initialization vector to be used for decryption.</param>
		/// <returns>THe plain text. </returns>
		public static string DecryptAndDecompress(string stringToDecryptAndDecompress,int keyIndex , byte[]iv)
		{
			//convert the data into a streamable format
			byte [] data = Convert.FromBase64String (stringToDecryptAndDecompress) ;
			Stream inputStream = new MemoryStream(data) ;

			//decrypt the data using the decrypt method
			Decrypt dc = new Decrypt() ;
			Stream decryptedStream  =  dc.DecryptData (inputStream , keyIndex , iv) ;

			//decompress the stream again
			Decompress dcompress = new Decompress() ;
			Stream decompressedStream = dcompress.DecompressData (decryptedStream) ;

			//build a stream and then return back the data in the stream again
			//Not so efficient but again good for transporting around
			
			StreamReader readStream = new StreamReader (decompressedStream) ;
			string returnString = readStream.ReadToEnd() ;
			
			return returnString ;
		}

		/// <summary>
		/// Decrypting and decompressing the data encrypted and compressed in the input string.
		/// </summary>
		/// <param name="stringToDecryptAndDecompress">The encrypted and compressed data.</param>
		/// <param name="keyIndex">The index of the key to be used for decryption</param>
		/// <param name="iv">The Initialization vector (base-64 encoded) to be used for decryption.</param>
		/// <returns>The plain text.</returns>
		public static string DecryptAndDecompress(string stringToDecryptAndDecompress,int keyIndex , string iv)
		{
			//convert the data into a streamable format
			byte [] data = Convert.FromBase64String (stringToDecryptAndDecompress) ;
			Stream inputStream = new MemoryStream(data) ;

			//decrypt the data using the decrypt method
			Decrypt dc = new Decrypt() ;
			Stream decryptedStream  =  dc.DecryptData (inputStream , keyIndex , iv) ;

			//decompress the stream again
			Decompress dcompress = new Decompress() ;
			Stream decompressedStream = dcompress.DecompressData (decryptedStream) ;

			//build a stream and then return back the data in the stream again
			//Not so efficient but again good for transporting around
			
			StreamReader readStream = new StreamReader (decompressedStream) ;
			string returnString = readStream.ReadToEnd() ;
			
			return returnString ;
		}

	}
		
	
}
