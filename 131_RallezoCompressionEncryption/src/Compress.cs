using System;
using System.IO ;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;


namespace Rallezo.CompressionEncryption
{
	/// <summary>
	/// This type provides services for compress the rather large strings or streams into compact forms which are then 
	/// to be utlized for efficient storage and usage of memory 
	/// <remarks>Requires the SharpZipLib assembly </remarks>
	/// </summary>
	public class Compress
	{
		/// <summary>
		/// Basic parameterless construcor which has no any operation
		/// </summary>
		public Compress()
		{
			
		}

		/// <summary>
		/// This function is called internally to do the job of compression 
		/// </summary>
		/// <param name="inStream">This takes in a stream <see cref="System.IO.Stream"></see> as the first parameter </param>
		/// <returns>Output Stream <see cref="System.IO.Stream"></see> .The compressed stream is returned from here</returns>
		private Stream getCompressStream(Stream inStream)
		{
			Stream outStream = new MemoryStream();
			DeflaterOutputStream deflaterStream = new DeflaterOutputStream(outStream , new Deflater(Deflater.BEST_COMPRESSION)) ;
			
			
			//read in about 1000 bytes at a time from the input stream 
			//and write it to the deflater stream connected to the output stream
			byte[] buffer = new byte [1000];        //buffer to read in
			inStream.Seek (0 , SeekOrigin.Begin) ;  // need to reset the position of the stream to the
			//beginning  otherwise nothing would be read in
			int noBytes = inStream.Read (buffer , 0 , 1000) ;

			while (noBytes >0)      //read about 1000 bytes
			{
				//write them to the output stream
				deflaterStream.Write (buffer , 0 , noBytes);
				noBytes = inStream.Read (buffer , 0 , 1000) ;
			}

			deflaterStream.Finish() ;
			deflaterStream.Flush() ;

			//move the position back to the beginning of the stream and return back the 
			//compressed stream back.
			outStream.Seek (0 ,SeekOrigin.Begin) ;
			return outStream ;
			
			
		}
		
		/// <summary>
		/// Returns a compressed stream for the input plain text passed in.
		/// </summary>
		/// <param name="stringToCompress">Input string which needs to be compressed.</param>
		/// <returns>The compressed stream <see cref="System.IO.Stream"></see></returns>
		public Stream CompressData (string stringToCompress)
		{
			Stream outStream = new MemoryStream() ;

			//convert the string into an IO.Stream type
			byte[] data =  Encoding.UTF8.GetBytes (stringToCompress) ;
			Stream inStream =  new MemoryStream (data);
			
			//get the compressed stream
			outStream = getCompressStream (inStream) ;
			return outStream ;
			
		}
		
		/// <summary>
		/// Returns a compressed stream to the data stream passed in the parameter.
		/// </summary>
		/// <param name="streamToCompress">The data stream which needs to be compressed.</param>
		/// <returns>THe output resource containing the compressed stream <see cref="System.IO.Stream"></see>.</returns>
		public Stream CompressData (Stream streamToCompress)
		{
			Stream outStream = getCompressStream (streamToCompress) ;
			
			return outStream ;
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
