/*
 * Converts message text to compressed, and optionally password-protected and encrypted, text and
 * back, using the Xceed compression component and an EncryptionHelper. Compress compresses first
 * and then encrypts. Decompress works in reverse order, decrypting before it uncompresses.
 * Compressed bytes travel as a string made with Encoding.Default, and Decompress uses the same
 * encoding to turn that string back into bytes. A rejected license or a failed compression or
 * encryption step returns an empty string, and exceptions are caught and posted as Error traces on
 * the shared EventBoard, to which each instance subscribes when it is built.
 */
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using XceedZipLib;
using System;
using System.Diagnostics;
using System.Text;



namespace QuaveVik.Zalvero.Messaging.Common.Utils.COMMON
{
    /// <summary>
    /// Must be built with a non-null EventBoard, because the constructor registers on it at once.
    /// Compress and Decompress post their traces to that board and pass it to any EncryptionHelper
    /// they create.
    /// </summary>
    public class CompressionHelper : IEventBoardSubscriber
    {
        #region Constants
        private const string XceedZipLicense = "XCEED-ZIP-LICENSE-KEY-PLACEHOLDER";
        private const string XceedZipPassword = "ZIP-PASSWORD-PLACEHOLDER";
        #endregion

        #region Enumerations
        private enum EncodingType
        {
            ASCII = 0,
            Unicode = 1,
            UTF7 = 2,
            UTF8 = 3,
            UTF32 = 4,
            Default = 5,
            CodePage1252 = 6,
            CodePage28591 = 7,
        }
		
		/// <summary>
		/// Numbered to match EncryptionHelper.EncryptionType (1 to 5), with eneNone = 0 added.
		/// Decompress takes the level as an int and casts it straight to
		/// EncryptionHelper.EncryptionType.
		/// </summary>
		public enum EncryptionType
        {
            eneNone = 0,
            eneStandard = 1,
            ene128Bit = 2,
            ene192bit = 3,
            ene256bit = 4,
            eneFIPS192bit = 5,
        }
        #endregion

        #region Members
        private EventBoard _eventBoard;
        /// <summary>
        /// Starts as false and changes only when a TraceOnEventArgs is posted on the board.
        /// </summary>
        private bool _traceOn;
        #endregion

        #region Constructor
        public CompressionHelper(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }
        #endregion

        #region IEventBoardSubscriber Members
        /// <summary>
        /// The EventBoard calls this for every posted event. Every event other than
        /// TraceOnEventArgs is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region Publics
        /// <summary>
        /// The flags decide the steps. Compression runs when useMsgCompression or compressMsg is
        /// set. Encryption runs only when useMsgEncryption and addEncryption are set and
        /// compressMsg is not. Setting compressMsg therefore switches off both the zip password and
        /// the encryption step, and the result is plain compressed text.
        /// </summary>
        public string Compress(string msgToCompress, bool useMsgCompression, bool useMsgEncryption, string encryptionType, bool addEncryption, bool compressMsg, EncryptionHelper encryptor)
        {
            XceedCompression xceedZip = null;
            object compressedBytes = null;
            object srcBytes = null;
            byte[] tempBytes;
            var step = string.Empty;
            var returnString = string.Empty;
            var outputString = string.Empty;

            try
            {
                // A helper created here keeps EncryptionHelper's default settings. Decompress, by
                // contrast, also sets EncryptType on the helper it creates.
                if (encryptor == null)
                {
                    encryptor = new EncryptionHelper(_eventBoard);
                }

                step = "Compression";
                if (useMsgCompression | compressMsg)
                {
                    step = "UseCompression";
                    var clsid = new Guid("4C836512-BB70-11D2-A5A7-00105A9C91C6");
                    xceedZip = new XceedCompression();
                    if (xceedZip == null)
                    {
                        return string.Empty;
                    }

                    step = "License";
                    // If the key is rejected, the method returns an empty string without
                    // compressing anything.
                    if (xceedZip.License(XceedZipLicense))
                    {
                        //create the encrypted compressed byte array
                        if (useMsgEncryption && !compressMsg)
                        {
                            step = "Encrypt";
                            xceedZip.EncryptionPassword = XceedZipPassword;
                        }

                        step = "Level";
                        xceedZip.CompressionLevel = xcdCompressionLevel.xclMedium;
                        step = "Compress";
                        // The component takes its input as a ref object that holds the string
                        // itself, not a byte array.
                        srcBytes = msgToCompress;

                        // A return of 0 means success. Any other value drops the component and
                        // returns an empty string.
                        if (xceedZip.Compress(ref srcBytes, out compressedBytes, true) == 0)
                        {
                            step = "ByteArray";
                            tempBytes = (byte[])compressedBytes;
                            step = "Convert";
                            // Decompress turns this text back into bytes with Encoding.Default as
                            // well, so both sides must run with the same default encoding for the
                            // bytes to survive.
                            returnString = Encoding.Default.GetString(tempBytes);

                            // The compressed text becomes the input of the encryption step only
                            // when encryption is requested. Otherwise returnString already holds
                            // the result.
                            if (useMsgEncryption)
                            {
                                outputString = returnString;
                            }
                        }
                        else
                        {
                            step = "Failure";
                            if (xceedZip != null)
                            {
                                xceedZip = null;
                            }
                            return string.Empty;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    step = "PotentialToEncrypt";
                    // Without compression, the raw message is the input of the encryption step.
                    outputString = msgToCompress;
                }

                // This step runs after compression, so an encrypted result holds encrypted
                // compressed text. Decompress reverses the order by decrypting before it
                // uncompresses.
                if ((useMsgEncryption) & (addEncryption) & (!compressMsg))
                {
                    step = "UseEncryption";

                    // step, which now holds "UseEncryption", is passed as Encrypt's errMsg
                    // argument. A false return yields an empty string rather than partly processed
                    // text.
                    if (!encryptor.Encrypt(ref outputString, step))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        returnString = outputString;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the method returns returnString as it stood when the
                // exception was thrown. That value is empty unless compression had already
                // finished.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CompressionHelper", "Compress - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (xceedZip != null)
                {
                    xceedZip = null;
                }
                if (compressedBytes != null)
                {
                    compressedBytes = null;
                }
                if (srcBytes != null)
                {
                    srcBytes = null;
                }
            }

            return returnString;
        }

        /// <summary>
        /// encryptionType is the numeric level and is applied only to a helper created here, so a
        /// passed-in encryptor keeps its own EncryptType. The result is the plain text, the input
        /// unchanged when it is not treated as compressed, or an empty string when a step fails.
        /// </summary>
        public string Decompress(string msgToDecompress, bool useMsgCompression, bool useMsgEncryption, int encryptionType, bool addEncryption, bool compressMsg, EncryptionHelper encryptor)
        {
            XceedCompression xceedZip = null;
            xcdCompressionError retVal;
            object origBytes = null;
            object uncompressedBytes = null;
            byte[] tempBytes;
            var errMsg = string.Empty;

            try
            {
                // Text that starts with "1." through "4." is treated as never compressed and
                // returned as it is, before any decryption or licensing. A null message throws
                // here and ends in the catch below, which returns null.
                if (msgToDecompress.StartsWith("1.") || msgToDecompress.StartsWith("2.") || msgToDecompress.StartsWith("3.") || msgToDecompress.StartsWith("4."))
                {
                    if (useMsgCompression || compressMsg || useMsgEncryption || addEncryption)
                    {
                        // The excerpt skips the first character and keeps up to 50 characters
                        // after it. For example, for "1.ABC" (length 5) it is Substring(1, 4),
                        // which is ".ABC".
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("CompressionHelper", "DeCompress - Warning", "Message was not compressed but was expected to be. Msg-" + msgToDecompress.Substring(1, Math.Min(50, msgToDecompress.Length - 1)), TraceLevel.Warning));
                    }

                    //the message is not compressed, return the string as is
                    return msgToDecompress;
                }

                if (encryptor == null)
                {
                    encryptor = new EncryptionHelper(_eventBoard);
                    encryptor.EncryptType = (EncryptionHelper.EncryptionType)encryptionType;
                }

                // Decryption needs the same three flags as the encryption step in Compress, plus a
                // level above eneStandard (1). With encryptionType 1 or lower the text goes
                // straight to uncompression, while levels 2 to 5 are decrypted first.
                if ((useMsgEncryption) & (addEncryption) & (!compressMsg))
                {
                    if (encryptionType > (int)EncryptionHelper.EncryptionType.eneStandard)
                    {
                        // errMsg is empty here. A false return gives an empty string.
                        if (!encryptor.Decrypt(ref msgToDecompress, errMsg))
                        {
                            return string.Empty;
                        }
                    }
                }

                if (useMsgCompression | compressMsg)
                {
                    var clsid = new Guid("4C836512-BB70-11D2-A5A7-00105A9C91C6");
                    xceedZip = new XceedCompression();
                    if (xceedZip == null)
                    {
                        return string.Empty;
                    }

                    if (!xceedZip.License(XceedZipLicense))
                    {
                        return string.Empty;
                    }

                    // Uses the same condition as Compress, so the zip password set during
                    // compression is also set here.
                    if (useMsgEncryption && !compressMsg)
                    {
                        xceedZip.EncryptionPassword = XceedZipPassword;
                    }

                    xceedZip.CompressionLevel = xcdCompressionLevel.xclMedium;
                    // Reverses the Encoding.Default conversion done in Compress to recover the
                    // compressed bytes.
                    origBytes = Encoding.Default.GetBytes(msgToDecompress);

                    retVal = xceedZip.Uncompress(ref origBytes, out uncompressedBytes, true);
                    if (retVal != 0)
                    {
                        // The component converts the numeric error code into text for the Error
                        // trace.
                        errMsg = xceedZip.GetErrorDescription((int)retVal);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("CompressionHelper", "DeCompress - Error", errMsg, TraceLevel.Error));
                        if (xceedZip != null)
                        {
                            xceedZip = null;
                        }
                        return string.Empty;
                    }
                    else
                    {
                        tempBytes = (byte[])uncompressedBytes;
                        // The uncompressed bytes are read as UTF-16 (Encoding.Unicode), not with
                        // Encoding.Default.
                        msgToDecompress = Encoding.Unicode.GetString(tempBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the method returns msgToDecompress as far as it got. After a
                // successful decryption, that is decrypted but still compressed text.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CompressionHelper", "DeCompress - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (xceedZip != null)
                {
                    xceedZip = null;
                }
                if (origBytes != null)
                {
                    origBytes = null;
                }
                if (uncompressedBytes != null)
                {
                    uncompressedBytes = null;
                }
            }

            return msgToDecompress;
        }
        #endregion
    }
}
