using System;
using System.IO ;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace Rallezo.CompressionEncryption
{
	/// <summary>
	/// Decompresses the input resource
	/// </summary>
	public class Decompress
	{
		/// <summary>
		/// Creates a new instance of the Decompress type
		/// </summary>
		public Decompress()
		{
			
		}

		
		/// <summary>
		/// Returns the decompress stream to the input stream passed in
		/// </summary>
		/// <param name="inStream">Input stream <see cref="System.IO.Stream"></see> to be decompressed</param>
		/// <returns>Output Stream <see cref="System.IO.Stream"></see>containing the decompressed contents</returns>
		private Stream getDecompressStream(Stream inStream)
		{
			
			Stream outStream = new MemoryStream();
			
			inStream = new InflaterInputStream(inStream);
			int noBytes ;

			//read about 1000 bytes at a time
			byte[] buffer = new byte [1000];
			noBytes = inStream.Read (buffer , 0 , 1000) ;

			while (noBytes >0)
			{
				outStream.Write (buffer , 0 , noBytes);
				noBytes = inStream.Read (buffer , 0 , 1000) ;
			}

			//reset the stream to the beginning
			outStream.Seek (0, SeekOrigin.Begin);
			
			return outStream ;
		}
		
		
		/// <summary>
		/// Decompresses the given string
		/// </summary>
		/// <param name="stringToDecompress">String to be decompressed</param>
		/// <returns>Returns the decompressed stream.</returns>
		public Stream DecompressData (string stringToDecompress)
		{

			byte[] data =  Encoding.GetEncoding ("iso-8859-1").GetBytes (stringToDecompress) ;
			Stream inStream =  new MemoryStream (data);
			
			Stream outStream = getDecompressStream (inStream) ;
			return outStream ;
			
		}
		
		/// <summary>
		/// Decompresses the data from the source stream
		/// </summary>
		/// <param name="streamToDecompress"></param>
		/// <returns>Returns the stream to the decompressed resource<see cref="System.IO.Stream"></see>.</returns>
		public Stream DecompressData (Stream streamToDecompress)
		{
			Stream outStream = getDecompressStream (streamToDecompress) ;
			return outStream ;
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
