/*
 * Reads fields out of a FoxTalk protocol message held as a string of hex digits, each getter
 * slicing fixed character offsets: exchange ID at 16–19, message type at 20–21, end-of-message
 * flag at 22–23, and further settings fields from 32 to 63. Payload getters instead drop the last
 * 8 characters and the first 24. Text fields are turned from hex into ASCII by the shared
 * FoxTalkConverter and matched to enum names, while numeric fields go through its hex-to-Int32
 * conversion. Each getter with a try block catches its own exceptions, traces them through
 * WriteTrace and returns a default (0, NULL, empty or null), so callers must treat those defaults
 * as failure. Encrypted payloads are also turned into bytes and decrypted through the
 * caller-supplied FoxTalkEncryption.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Security.Cryptography;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.FoxTalkManager.Enums;
using QuaveVik.Zalvero.TraceListener;

namespace QuaveVik.Zalvero.FoxTalkManager.Helpers
{
    /// <summary>
    /// Foxpro FoxTalk message Helper methods.
    /// This class instance has to be created for each FT client connection to FT server. 
    /// Note: FT message is the protocol message between ZALVERO Server and MML FoxTalk. 
    /// This message will be parsed to extract client message
    /// </summary>
    public class FoxTalkMessageParser : IDisposable
    {
        #region Private Vars

        private bool  _isDisposed;
        /// <summary>
        /// Created by each constructor with the same trace settings; every hex conversion in the
        /// getters goes through it.
        /// </summary>
        private FoxTalkConverter _converter;
        /// <summary>
        /// Supplied by the caller and used only for decryption; Dispose does not dispose it.
        /// </summary>
        private FoxTalkEncryption _foxTalkEncryption;

        /// <summary>
        /// Once passed in, this listener belongs to the parser: Dispose disposes it, even if other
        /// objects share it, and WriteTrace only emits while it is non-null.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        //Settinsg Config loaded from the settings config file
        XmlConfig _xmlConfig;
        SettingsConfig _settingsConfig;
        private ConfigFileType _configFileType;
        /// <summary>
        /// Only the first constructor sets the disk array and data directory; the XmlConfig
        /// constructor leaves both null.
        /// </summary>
        private string [] _disk;
        private string _cmnDataDirectory;
        /// <summary>
        /// Only GetFTK3Payload writes this field; GetFTPayloadEncryptedAsXML takes its own IV
        /// parameter, which hides this field inside that method.
        /// </summary>
        public byte[] IV;

        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        public FoxTalkMessageParser(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string [] disk, FoxTalkEncryption foxTalkEncryption )
        {
            //set up the trace listener and the trace levels.
            _tracelistener = tracelistener;
            _traceOn = traceOn;

            _settingsConfig = settingsConfig;
            _configFileType = configFileType;
            _disk = disk;
            // Requires disk to hold at least 16 entries; a shorter array throws
            // IndexOutOfRangeException out of the constructor and a null one throws
            // NullReferenceException.
            _cmnDataDirectory = _disk[15];

            _converter = new FoxTalkConverter(_tracelistener, _traceOn);
            _foxTalkEncryption = foxTalkEncryption;
        }

        /// <summary>
        /// Builds the parser from an XmlConfig instead; the settings config, disk array and data
        /// directory stay unset, so this path does not depend on disk[15].
        /// </summary>
        public FoxTalkMessageParser(TextWriterTraceListenerWithTime tracelistener, bool traceOn,
                                                                            XmlConfig xmlConfig, ConfigFileType configFileType, FoxTalkEncryption foxTalkEncryption)
        {

            //set up the trace listener and the trace levels.
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _xmlConfig = xmlConfig;
            _configFileType = configFileType;

            _converter = new FoxTalkConverter(_tracelistener, _traceOn);
            _foxTalkEncryption = foxTalkEncryption;
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Protected virtual dispose method
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Status types are another class, so call their 
                    // Dispose method.
                    if (_tracelistener != null)
                    {
                        _tracelistener.Dispose();
                    }//end if

                    if (_converter != null)
                    {
                        _tracelistener.Dispose();
                    }

                }//end if

                _isDisposed = true;
            }
        }//end method

        #region Public Methods

        /// <summary>
        /// 4 chars starting from 16, convert to Int32
        /// </summary>
        /// <param name="foxTalkMessage"></param>
        /// <returns></returns>
        public int GetFTExchangeID(string foxTalkMessage)
        {
            // Stays 0 when the message is null, shorter than 20 characters, or the conversion
            // throws.
            int iReturnID = 0;

            try
            {
                // Characters 16 to 19; e.g. if those four characters are "00FF", exactly "00FF" is
                // handed to ConvertHex2Int32.
                string ftExchangeIDHex = foxTalkMessage.Substring(16, 4);

                if (!String.IsNullOrEmpty(ftExchangeIDHex))
                {
                    iReturnID = _converter.ConvertHex2Int32( ftExchangeIDHex);                    
                }//end if
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception- GetFTExchangeID", exc.ToString(), "Error");
            }//end try

            return iReturnID;
        }

        public FoxTalkMessageType GetFTMessageType(string foxTalkMessage)
        {
            FoxTalkMessageType messageType = FoxTalkMessageType.NULL;

            try
            {
                // Takes characters 16–23, all of which must exist, so a message shorter than 24
                // characters throws and yields NULL even though only 20–21 are used.
                string ftRecordTypeHex = foxTalkMessage.Substring(16, 8);

                if (!String.IsNullOrEmpty(ftRecordTypeHex))
                {
                    // Offset 4 of the slice is character 20 of the whole message.
                    string ftMessageTypeHex = ftRecordTypeHex.Substring(4, 2);

                    if (!String.IsNullOrEmpty(ftMessageTypeHex))
                    {
                        var ftMessageTypeString = _converter.ConvertHex2Ascii(ftMessageTypeHex);
                        // Enum.Parse matches by name and is case-sensitive, so a decoded "M" gives
                        // FoxTalkMessageType.M, while an unknown letter throws ArgumentException
                        // and the result stays NULL.
                        messageType = (FoxTalkMessageType) Enum.Parse(typeof(FoxTalkMessageType), ftMessageTypeString);
                    }
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTMessageType", exc.ToString(), "Error");
            }//end try
        
            return messageType;
        }//end method


        public string GetFTPayloadAsAscii(string foxTalkMessage)
        {
            string asciiMessage = string.Empty;

            // The slice keeps characters 24 through Length−9; e.g. a 40-character message loses
            // its last 8 to leave 32, then its first 24, leaving 8 hex digits. A message of 32
            // characters or fewer gives an empty slice rather than an exception, because Take with
            // a count of zero or less yields nothing; only a null message throws here.
            try
            {
                //Strip the tail
                string uncryptedPayload = new string(foxTalkMessage
                                                   .Take(foxTalkMessage.Length - 8).ToArray());

                //Strip the header
                string payloadHex = new string(uncryptedPayload
                                         .Skip(24)
                                         .Take(uncryptedPayload.Length - 24).ToArray());

                // Same steps as GetFTPayloadAsXML; the two methods differ only in the name written
                // to the trace.
                asciiMessage = _converter.ConvertHex2Ascii(payloadHex);

            }//end try
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTPayloadAsAscii", exc.ToString(), "Error");
            }

            return asciiMessage;
        }//end method

        /// <summary>
        /// Payload is always the last item, strip the last 8 char off.
        /// Then strip the first 24.
        /// Then convert hex string to ascii
        /// </summary>
        /// <param name="foxTalkMessage"></param>
        /// <returns></returns>
        public string GetFTPayloadAsXML(string foxTalkMessage)
        {
            // Returned empty on failure, unlike the encrypted and K1 variants, which return null.
            string xmlMessage = string.Empty;

            try
            {
                //Strip the tail
                string uncryptedPayload = new string(foxTalkMessage
                                                   .Take(foxTalkMessage.Length - 8).ToArray());

                //Strip the header
                string payloadHex = new string(uncryptedPayload
                                         .Skip(24)
                                         .Take(uncryptedPayload.Length - 24).ToArray());

                xmlMessage = _converter.ConvertHex2Ascii(payloadHex);

            }//end try
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTPayloadAsXML", exc.ToString(), "Error");
            }

            return xmlMessage;
        }//end method

        /// <summary>
        /// Payload is always the last item, strip the last 8 char off.
        /// Then strip the first 24.
        /// Then Convert to a ByteArray
        /// Then Decrypt the byte array.
        /// Then hex string to ascii ...
        /// </summary>
        /// <param name="foxTalkMessage"></param>
        /// <returns></returns>
        public string GetFTPayloadEncryptedAsXML(string foxTalkMessage, byte[] key, byte[] IV)
        {
            // Stays null on any failure, including when the decryption call throws for a wrong key
            // or IV.
            string xmlMessage = null;

            // Same payload slice as the plain getters: drop the last 8 and the first 24
            // characters, then read the rest as ciphertext in hex.
            try
            {
                //Strip the tail first 
                string uncryptedPayload = new string(foxTalkMessage
                                                   .Take(foxTalkMessage.Length - 8).ToArray());

                //Strip the header
                string payloadHex = new string(uncryptedPayload
                                         .Skip(24)
                                         .Take(uncryptedPayload.Length - 24).ToArray());

                //Convert from enscrypted hex string to byte array
                byte[] decryptEncryptedPayload = _converter.ConvertString2ByteArray(payloadHex);

                string decryptedText = _foxTalkEncryption.DecryptStringFromBytes_AES(decryptEncryptedPayload, key, IV);

                // The decrypted plaintext is itself treated as a hex string, which is why it goes
                // through ConvertHex2Ascii instead of being returned directly.
                xmlMessage = _converter.ConvertHex2Ascii(decryptedText);
            }//end try
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTPayloadEncryptedAsXML", exc.ToString(), "Error");
            }

            return xmlMessage;
        }//end method

        /// <summary>
        /// Returns the raw hex payload slice with no conversion or decryption: null when the
        /// message is null, and an empty string when it has 32 characters or fewer.
        /// </summary>
        public string GetFTK1Payload(string foxTalkMessage)
        {
            string payLoad = null;

            try
            {
                //Strip the tail
                string payloadOnly = new string(foxTalkMessage
                                                   .Take(foxTalkMessage.Length - 8).ToArray());
                //Strip the header
                payLoad = new string(payloadOnly
                                         .Skip(24)
                                         .Take(payloadOnly.Length - 24).ToArray());
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTPayloadAsXML", exc.ToString(), "Error");
            }

            return payLoad;

        }//end method

      

        public string GetFTK3Payload(string foxTalkMessage)
        {
            IV = null;
            return null;
        }



        /// <summary>
        /// goes right after the payload. Needed to capture so the EOM can be determine.
        /// </summary>
        /// <param name="foxTalkMessage"></param>
        /// <returns></returns>
        public bool GetFTIsEOM(string foxTalkMessage)
        {
            bool isEOM = false;

            try
            {
                // Characters 22–23, right after the message-type digits; the result is true only
                // when they decode to exactly "Y", so "N", any other value or a failure all give
                // false.
                string ftIsEOMHex = foxTalkMessage.Substring(22, 2);

                if (!String.IsNullOrEmpty(ftIsEOMHex))
                {
                    var ftIsEOMAscii = _converter.ConvertHex2Ascii(ftIsEOMHex);
                    isEOM = ftIsEOMAscii == "Y" ? true : false;
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTIsEOM", exc.ToString(), "Error");
            }

            return isEOM;
        }

        public int GetFTMaximumFrameLength(string foxTalkMessage)
        {
            int iReturnID = 0;

            try
            {
                // Eight hex digits at 32–39; a message shorter than 40 characters throws, and 0 is
                // returned.
                string maxFTFrameLengthHex = foxTalkMessage.Substring(32, 8);

                if (!String.IsNullOrEmpty(maxFTFrameLengthHex))
                { 
                    iReturnID = _converter.ConvertHex2Int32(maxFTFrameLengthHex);
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTMaximumFrameLength", exc.ToString(), "Error");
            }

            return iReturnID;
        }

        public int GetFTMaximumIdleTime(string foxTalkMessage)
        {
            int iReturnID = 0;

            try
            {
                // Four hex digits at 40–43; a message shorter than 44 characters gives 0.
                string maxmIdleTimeHex = foxTalkMessage.Substring(40, 4);

                if (!String.IsNullOrEmpty(maxmIdleTimeHex))
                {
                    iReturnID = _converter.ConvertHex2Int32(maxmIdleTimeHex);
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTMaximumIdleTime", exc.ToString(), "Error");
            }

            return iReturnID;
        }

        public int GetFTDefaultTimeout(string foxTalkMessage)
        {
            int iReturnID = 0;

            try
            {
                // Four hex digits at 44–47; a message shorter than 48 characters gives 0.
                string defaultTimeoutHex = foxTalkMessage.Substring(44, 4);

                if (!String.IsNullOrEmpty(defaultTimeoutHex))
                {
                    iReturnID = _converter.ConvertHex2Int32(defaultTimeoutHex);
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTDefaultTimeout", exc.ToString(), "Error");
            }

            return iReturnID;
        }    

        public FoxTalkUseEncryptionType GetFTUseEncrytionType(string foxTalkMessage)
        {
            FoxTalkUseEncryptionType foxTalkUseEncryption = FoxTalkUseEncryptionType.NULL;

            try
            { 
                // Two hex digits at 48–49, decoded and parsed by name; "Y" or "N" map to their
                // values, and anything else leaves NULL.
                string foxTalkUseEncryptionHex = foxTalkMessage.Substring(48, 2);

                if (!String.IsNullOrEmpty(foxTalkUseEncryptionHex))
                {
                    var title = _converter.ConvertHex2Ascii(foxTalkUseEncryptionHex);
                    foxTalkUseEncryption = (FoxTalkUseEncryptionType) Enum.Parse(typeof(FoxTalkUseEncryptionType), title);
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTUseEncrytionType", exc.ToString(), "Error");
            }

            return foxTalkUseEncryption;
        }


        public FoxTalkObjectEncodingType GetFTObjectEncodingType(string foxTalkMessage)
        {
            FoxTalkObjectEncodingType foxTalkObjectTypeEncoding = FoxTalkObjectEncodingType.NULL;

            try
            {
                // Six hex digits at 50–55, decoded to text that must equal an enum name such as
                // HEX or B64; a mismatch or a message shorter than 56 characters leaves NULL.
                string foxTalkObjectTypeEncodingHex = foxTalkMessage.Substring(50, 6);

                if (!String.IsNullOrEmpty(foxTalkObjectTypeEncodingHex))
                {
                    var title = _converter.ConvertHex2Ascii(foxTalkObjectTypeEncodingHex);
                    foxTalkObjectTypeEncoding = (FoxTalkObjectEncodingType) Enum.Parse(typeof(FoxTalkObjectEncodingType), title);
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTObjectEncodingType", exc.ToString(), "Error");
            }

            return foxTalkObjectTypeEncoding;
        }//end method

        public FoxTalkNewLineSequenceType GetFTFoxTalkNewLineSequenceType(string foxTalkMessage)
        {
            FoxTalkNewLineSequenceType foxTalkNewLineSequenceType = FoxTalkNewLineSequenceType.NULL;

            try
            {
                // Eight hex digits at 56–63, decoded to text that must match an enum name such as
                // CRLF; otherwise NULL is returned.
                string foxTalkNewLineSequenceTypeHex = foxTalkMessage.Substring(56, 8);

                if (!String.IsNullOrEmpty(foxTalkNewLineSequenceTypeHex))
                {
                    var title = _converter.ConvertHex2Ascii(foxTalkNewLineSequenceTypeHex);
                    foxTalkNewLineSequenceType = (FoxTalkNewLineSequenceType) Enum.Parse(typeof(FoxTalkNewLineSequenceType), title);
                }
            }
            catch (Exception exc)
            {
                WriteTrace("FoxTalkMessageParser", "Exception - GetFTFoxTalkNewLineSequenceType", exc.ToString(), "Error");
            }

            return foxTalkNewLineSequenceType;
        }


        #endregion


        #region Trace Write

        /// <summary>
        /// Writes through the global System.Diagnostics.Trace listeners rather than through
        /// _tracelistener itself, using the non-null listener only as an on/off switch; _traceOn is
        /// not checked. Output reads like "ClassName-FoxTalkMessageParser : MethodName-Exception -
        /// GetFTIsEOM : TraceMessage-…" under the given category.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("{0}-{1} : {2}-{3} : {4}-{5}"
                                                , "ClassName", className
                                                , "MethodName", methodName
                                                , "TraceMessage", traceMessage), category);
            }
        }

        #endregion


    }//end class
}
