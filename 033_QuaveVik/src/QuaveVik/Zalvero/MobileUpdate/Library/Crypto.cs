using System;
using System.Text;

namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/// <summary>
	/// This class handles all the encryption / decryption and compress / uncompress.  To use,
	/// you must first call SetKeys to set the encryption and decryption keys.  This can either
	/// be a hardcoded key in the device and the server, or a DiffieHellman exchange could be used
	/// </summary>
	public class Crypto
	{
		public static bool UseEncryptionFlag = true;
		public enum CryptographicAlgorithmType
		{
			AES = 1,
			CryptoppAES,
			MicrosoftRijndaelManaged,
			MicrosoftTripleDESCryptoServiceProvider,
		}

		#region Properties
		private CryptographicAlgorithmType m_cryptographicAlgorithm = CryptographicAlgorithmType.CryptoppAES;
		public CryptographicAlgorithmType CryptographicAlgorithm
		{
			get { return m_cryptographicAlgorithm; }
			set { m_cryptographicAlgorithm = value; }
		}
		private bool m_newEncryptionProtocol = true;
		public bool NewEncryptionProtocol
		{
			get { return m_newEncryptionProtocol; }
			set { m_newEncryptionProtocol = value; }
		}
		#endregion

		private ICryptoAlgorithm m_decryptionEngine;
		private ICryptoAlgorithm m_encryptionEngine;
		private System.Text.UTF8Encoding Enc = new System.Text.UTF8Encoding();
		private bool LargeMode = false;
		protected const int ReadBlockSize = 16;
		private int m_HeaderLength = 5;
		public int HeaderLength { get { return m_HeaderLength; } }
		private int m_TotalStorageSize = 65500;
		public int TotalStorageSize { get { return m_TotalStorageSize; } }

		public Crypto()
		{
		}

		~Crypto()
		{
			m_decryptionEngine = null;
			m_encryptionEngine = null;
		}

		/// <summary>
		/// sets the encryption and decryption keys
		/// </summary>
		/// <param name="encryptionKey">encryption key</param>
		/// <param name="decryptionKey">decryption key</param>
		public void SetKeys(byte[] encryptionKey, byte[] decryptionKey, string pkey)
		{
			if (NewEncryptionProtocol)
			{
				switch(m_cryptographicAlgorithm)
				{
					case(CryptographicAlgorithmType.AES):
						m_decryptionEngine = new AES();
						m_encryptionEngine = new AES();
						break;
					case(CryptographicAlgorithmType.CryptoppAES):
						m_decryptionEngine = new CryptoppAES();
						m_encryptionEngine = new CryptoppAES();
						break;
					case(CryptographicAlgorithmType.MicrosoftRijndaelManaged):
						m_decryptionEngine = new MicrosoftRijndaelManaged();
						m_encryptionEngine = new MicrosoftRijndaelManaged();
						break;
					case(CryptographicAlgorithmType.MicrosoftTripleDESCryptoServiceProvider):
						m_decryptionEngine = new MicrosoftTripleDESCryptoServiceProvider();
						m_encryptionEngine = new MicrosoftTripleDESCryptoServiceProvider();
						break;
					default:
						throw new Exception("The method or operation is not implemented.");
				}

				if(pkey != null && pkey.Length > 0)
				{
					byte[] decryt = new byte[decryptionKey.Length];
					Buffer.BlockCopy(decryptionKey, 0, decryt, 0, decryptionKey.Length);
					byte[] encrypt = new byte[encryptionKey.Length];
					Buffer.BlockCopy(encryptionKey, 0, encrypt, 0, encryptionKey.Length);
                               
					char[] ch = pkey.ToCharArray();
					int ndx = (byte)ch[0] % 2;

					foreach (char c in ch)
					{
						if(ndx >= encryptionKey.Length)
						  break;
						  
						decryt[ndx] = (byte)c;
						encrypt[ndx] = (byte)c;
						ndx += 2;
					}
					m_decryptionEngine.SetKey(decryt, pkey);
					m_encryptionEngine.SetKey(encrypt, pkey);

				}
				else
				{
					m_decryptionEngine.SetKey(decryptionKey, pkey);
					m_encryptionEngine.SetKey(encryptionKey, pkey);
				}

			}
			else
			{
				m_decryptionEngine = new AES();
				m_decryptionEngine.SetKey(decryptionKey, pkey);
				m_encryptionEngine = new AES();
				m_encryptionEngine.SetKey(encryptionKey, pkey);
			}
		}

		/// <summary>
		/// encrypts the msg string
		/// </summary>
		/// <param name="msg">string to encrypt</param>
		/// <returns>encrypted buffer</returns>
		public byte[] Encrypt( string msg )
		{
			byte[] bmsg = Enc.GetBytes(msg);

			byte[] bmsg2 = EncryptBinary(bmsg);
			bmsg = null;
			return bmsg2;
		}

		public byte[] EncryptBinary(byte[] buff)
		{
			byte[] header = null;
			byte[] comp = null;
			int len = 0;
			byte[] destination = null;

			if(!UseEncryptionFlag)
			{
				header = new byte[m_HeaderLength];
				SetHeader( header, 0, buff.Length );
				buff = AddPadding(buff, buff.Length);
				destination = new byte[buff.Length + m_HeaderLength];
				System.Buffer.BlockCopy(header, 0, destination, 0, m_HeaderLength);
				Buffer.BlockCopy(buff, 0, destination, m_HeaderLength, buff.Length);
				return destination;
			}


			// compress the message
			Compress(buff, ref header, ref comp, ref len);
			
			// add padding where needed
			comp = AddPadding(comp, len);

			if(m_cryptographicAlgorithm!=CryptographicAlgorithmType.AES)
			{
				m_encryptionEngine.Encrypt(comp, comp);
			}
			else			// AES special handling since device AES only works on 16 byte blocks at a time.. don't need to do this for other algorithms
			{
				int numBlocks = (comp.Length) / ReadBlockSize;
				byte[] from = new byte[ReadBlockSize];
				byte[] to = new byte[ReadBlockSize];
				for(int i=0; i<numBlocks; i++)
				{
					int ptr = i * ReadBlockSize;
					Buffer.BlockCopy(comp, ptr, from, 0, ReadBlockSize);
					m_encryptionEngine.Encrypt(from, to);
					Buffer.BlockCopy(to, 0, comp, ptr, ReadBlockSize);
				}
			}

			// add header and remove compressed buffer
			destination = new byte[comp.Length + m_HeaderLength];
			System.Buffer.BlockCopy(header, 0, destination, 0, m_HeaderLength);
			System.Buffer.BlockCopy(comp, 0, destination, m_HeaderLength, comp.Length);
			comp = null;
			return destination;
		}

		/// <summary>
		/// Decrypt the string
		/// </summary>
		/// <param name="buff">encrypted buffer</param>
		/// <returns>Decrypted string</returns>
		public string Decrypt(byte[] buff)
		{
			byte[] uncomp = DecryptBinary(buff);

			return Enc.GetString( uncomp );
		}

		public string DecryptPlusBinary(byte[] buff, out byte[] decryptedBuffer)
		{
			decryptedBuffer = DecryptBinary(buff);

			return Enc.GetString( decryptedBuffer );
		}
		
		private byte[] DecryptBinary(byte[] buff)
		{
			byte[] header = new byte[m_HeaderLength];
			System.Buffer.BlockCopy(buff, 0, header, 0, m_HeaderLength);
			int ulen = GetLength(header);

			byte[] encr;

			if(!UseEncryptionFlag)
			{
				byte[] retBuffer = new byte[ulen];
				System.Buffer.BlockCopy(buff, m_HeaderLength, retBuffer, 0, ulen);
				return retBuffer;
			}


			encr = new byte[roundup(ulen)];
			System.Buffer.BlockCopy(buff, m_HeaderLength, encr, 0, encr.Length);
			if(m_cryptographicAlgorithm!=CryptographicAlgorithmType.AES)
			{
				m_decryptionEngine.Decrypt(encr, encr);
			}
			else		// AES special decryption routine since device AES only works on 16 byte blocks.. doesn't have to be done for other algorithms
			{
				ulen = encr.Length;
				int numBlocks = (ulen) / ReadBlockSize;
				byte[] from = new byte[ReadBlockSize];
				byte[] to = new byte[ReadBlockSize];
				for(int i=0; i<numBlocks; i++)
				{
					int ptr = i * ReadBlockSize;
					Buffer.BlockCopy(encr, ptr, from, 0, ReadBlockSize);
					m_decryptionEngine.Decrypt(from, to);
					Buffer.BlockCopy(to, 0, encr, ptr, ReadBlockSize);
				}

			}
			return private_Uncompress( header, encr );

		}

		/// <summary>
		/// Uncompress the buffer
		/// </summary>
		/// <param name="buff">compressed buffer</param>
		/// <returns>Uncompressed string</returns>
		public string Uncompress(byte[] buff)
		{
			byte[] header = new byte[m_HeaderLength];
			System.Buffer.BlockCopy(buff, 0, header, 0, m_HeaderLength);
			byte[] comp = new byte[buff.Length - m_HeaderLength];
			System.Buffer.BlockCopy(buff, m_HeaderLength, comp, 0, comp.Length);

			byte[] uncomp = private_Uncompress( header, comp );

			return Enc.GetString( uncomp );
		}

		/// <summary>
		/// Compress and pad a string without encryption
		/// </summary>
		/// <param name="msg">string to compress</param>
		/// <returns>compressed and padded string</returns>
		public byte[] CompressAndPad(string msg)
		{
			byte[] header = null;
			byte[] comp = null;
			int len = 0;
			byte[] destination = null;
			byte[] toCompress = Enc.GetBytes(msg);
			
			// compress the message
			Compress(toCompress, ref header, ref comp, ref len);
			
			// add padding where needed
			comp = AddPadding(comp, len);

			destination = new byte[comp.Length + m_HeaderLength];
			System.Buffer.BlockCopy(header, 0, destination, 0, m_HeaderLength);
			System.Buffer.BlockCopy(comp, 0, destination, m_HeaderLength, comp.Length);

			return destination;
		}

		public void SetLargeTransferMode(int storageSize)
		{
			LargeMode = true;
			m_HeaderLength = 7;
			m_TotalStorageSize = storageSize;
		}

		public int GetLength(byte[] header)
		{
			int clen = GetClen(header);
			int ulen = GetUlen(header);
			if(clen == 0)
				return ulen;
			return clen;
		}
		
		#region Private Funcitons
		
		/// <summary>
		/// Setup the compressed buffer, and add a header
		/// </summary>
		/// <param name="msg">buffer to compress</param>
		private void Compress( byte[] buff, ref byte[] header, ref byte[] compressed, ref int len)
		{
			if((buff.Length + m_HeaderLength) >= m_TotalStorageSize)
				throw new Exception("Buffer too large!");
			
			// setup header 
			int ulen = buff.Length;
			int clen = (int)(ulen * 1.1) + 12;
			compressed = new byte[clen];
			Zlib.compress( compressed, ref clen, buff, ulen );

			if( clen < ulen )
			{
				len = clen;
			} 
			else
			{
				compressed = buff;
				len = ulen;
			}

			header = new byte[m_HeaderLength];
			SetHeader( header, clen, ulen );
		}

		private void SetHeader(byte[] header, int clen, int ulen)
		{
			if(LargeMode)
			{
				if( clen < ulen )
				{
					header[0] = 0x01;
					header[1] = (byte)(clen/(65536));
					header[2] = (byte)((clen/256)%65536);	
					header[3] = (byte)(clen%256);
					header[4] = (byte)(ulen/(65536));
					header[5] = (byte)((ulen/256)%65536);	
					header[6] = (byte)(ulen%256);
				}
				else
				{
					header[0] = 0x01;
					header[1] = 0;
					header[2] = 0;
					header[3] = 0;
					header[4] = (byte)(ulen/(65536));
					header[5] = (byte)((ulen/256)%65536);	
					header[6] = (byte)(ulen%256);
				}
			}
			else
			{
				if( clen < ulen )
				{
					header[0] = 0x01;
					header[1] = (byte)(clen/256);
					header[2] = (byte)(clen%256);	
					header[3] = (byte)(ulen/256);
					header[4] = (byte)(ulen%256);
				}
				else
				{
					header[0] = 0x01;
					header[1] = 0;
					header[2] = 0;
					header[3] = (byte)(ulen/256);
					header[4] = (byte)(ulen%256);
				}
			}
		}

		private int GetClen(byte[] header)
		{
			int clen = 0;
			if(LargeMode)
			{
				clen = header[1] * 65536;
				clen += (header[2] * 256);
				clen += header[3];
			}
			else
			{
				clen = header[1] * 256;
				clen += header[2];
			}

			return clen;
		}
	
		private int GetUlen(byte[] header)
		{
			int ulen = 0;
			if(LargeMode)
			{
				ulen = header[4] * 65536;
				ulen += (header[5] * 256);
				ulen += header[6];
			}
			else
			{
				ulen = header[3] * 256;
				ulen += header[4];
			}
			return ulen;
		}
		
		/// <summary>
		/// Do the uncompression
		/// </summary>
		/// <param name="buff">compressed buffer</param>
		/// <returns>Uncompressed string</returns>
		private byte[] private_Uncompress( byte[] header, byte[] buff )
		{
			byte[] uncomp = null;

			// check SOH
			if(header[0] != 1)
				throw new Exception("Bad SOH character");

			int clen = GetClen(header);
			int ulen = GetUlen(header);
			uncomp = new byte[ulen];
			if(clen > ulen)
				throw new Exception("Compressed Length is larger than uncompressed");
			
			if(clen != 0)
			{
				Zlib.uncompress( uncomp, ref ulen, buff, clen);
			} 
			else
			{
				uncomp = new byte[ulen];
				System.Buffer.BlockCopy(buff, 0, uncomp, 0, ulen);
			}

			return uncomp;
		}

		/// <summary>
		/// AES has to encrypt a 16 byte block at a time.  This function adds padding to the end of the block.
		/// 
		/// for example, a message of 21 bytes would take two blocks, block one would have 16 chars, and block two 
		/// would contain only 5 characters, so AES needs 0xB (11) more characters added.
		/// </summary>
		/// <param name="msg">message to pad</param>
		/// <param name="len">length of the message</param>
		/// <returns>byte array containing the buffer padded up to a 16 byte block</returns>
		private byte[] AddPadding(byte[] msg, int len)
		{
			byte[] destination = null;
			int numBlocks = len / ReadBlockSize;
			int numBytesLeft = len % ReadBlockSize;
			if(numBytesLeft != 0)
			{
				numBlocks++;
				destination = new byte[numBlocks * ReadBlockSize];
				System.Buffer.BlockCopy(msg, 0, destination, 0, len);
				Random rnd = new Random( (int)DateTime.Now.Ticks );
				for(int i=numBytesLeft; i<ReadBlockSize; i++)
				{
					byte b = (byte)rnd.Next();
					destination[((numBlocks - 1) * ReadBlockSize ) + i] = b;
				}
			}
			else
			{
				destination = new byte[len];
				System.Buffer.BlockCopy(msg, 0, destination, 0, len);
			}

			return destination;
		}

		public int roundup( int x )
		{
			int rval = x / ReadBlockSize * ReadBlockSize;
			if( (x % ReadBlockSize) > 0 )
				rval += ReadBlockSize;

			return rval;
		}
		#endregion
	}
}
