/*
 * Builds FoxTalk frames as text made of hex strings: the connect payload, the key-exchange frame,
 * and data frames whose payload is an OFML XML message, sent plain or AES-encrypted. A caller
 * first builds a payload with SetFTConnectPayload, SetFTMessagePayload or
 * SetFTMessagePayloadEncrypted. It then wraps that payload with SetFTMessage, which adds an
 * eight-digit frame length and a header built from an exchange ID; GetFoxTalkExchangeID can supply
 * that ID. SetFTK2Message creates the session key and stores it in Key, which
 * SetFTMessagePayloadEncrypted reads, so it has to run first on the same instance. Each public
 * builder catches its own exceptions, traces them and returns an empty string instead of throwing.
 * GetCorrelationID keeps a persistent counter in whichever config store the constructor was given.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Linq;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.FoxTalkManager.Enums;
using QuaveVik.Zalvero.TraceListener;

namespace QuaveVik.Zalvero.FoxTalkManager.Helpers
{
    /// <summary>
    /// Holds the session key and an in-memory exchange counter, so one instance should serve one
    /// connection's sequence of frames.
    /// </summary>
    public class FoxTalkMessageBuilder : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call, so any later call does nothing.
        /// </summary>
        private bool _isDisposed;
        /// <summary>
        /// Supplies the random key material for SetFTK2Message and performs the AES encryption of
        /// payloads. It is passed in by the caller and is not disposed here.
        /// </summary>
        private FoxTalkEncryption _foxTalkEncryption;
        /// <summary>
        /// Created per instance with the same trace settings. Every hex and byte conversion in this
        /// class goes through it, so its encoding decides the bytes put on the wire.
        /// </summary>
        private FoxTalkConverter _converter;
        /// <summary>
        /// Disposed along with this builder. WriteTrace also uses its presence as the switch for
        /// writing any trace at all.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener;
        /// <summary>
        /// Controls only the extra traces of the nonce and hash in SetFTK2Message; exception traces
        /// are written whatever its value.
        /// </summary>
        private bool _traceOn;
        private string _deviceID;
        /// <summary>
        /// Only one of _xmlConfig and _settingsConfig is set, depending on which constructor ran;
        /// the other stays null.
        /// </summary>
        private XmlConfig _xmlConfig;
        private SettingsConfig _settingsConfig;
        /// <summary>
        /// Selects which of the two config stores GetCorrelationID reads and writes, so it has to
        /// agree with the constructor used.
        /// </summary>
        private ConfigFileType _configFileType;
        private string[] _disk;
        private string _cmnDataDirectory;
        /// <summary>
        /// Session AES key, null until SetFTK2Message has run. SetFTMessagePayloadEncrypted
        /// encrypts with it.
        /// </summary>
        public byte[] Key;
        /// <summary>
        /// Per-instance exchange counter that starts at 0, so the first value handed out is 1.
        /// </summary>
        private int foxTalkExchangeID;

        /// <summary>
        /// Settings-store constructor, which pairs with the INI or GlobalProfile config types, the
        /// ones whose GetCorrelationID branch reads _settingsConfig. The disk array must hold at
        /// least 16 entries, because index 15 is read here and a shorter array throws out of the
        /// constructor.
        /// </summary>
        public FoxTalkMessageBuilder(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk, FoxTalkEncryption foxTalkEncryption, string deviceID)
        {
            _deviceID = deviceID;
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _settingsConfig = settingsConfig;
            _configFileType = configFileType;
            _disk = disk;
            _cmnDataDirectory = _disk[15];
            _converter = new FoxTalkConverter(_tracelistener, _traceOn);
            _foxTalkEncryption = foxTalkEncryption;
        }

        /// <summary>
        /// XML constructor. _settingsConfig stays null, so PlaceDataInOFML falls back to clientOri
        /// for the DAC element, and GetCorrelationID yields a value only with ConfigFileType.XML.
        /// </summary>
        public FoxTalkMessageBuilder(TextWriterTraceListenerWithTime tracelistener, bool traceOn, XmlConfig xmlConfig, ConfigFileType configFileType, FoxTalkEncryption foxTalkEncryption, string deviceID)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;
            _xmlConfig = xmlConfig;
            _configFileType = configFileType;
            _converter = new FoxTalkConverter(_tracelistener, _traceOn);
            _foxTalkEncryption = foxTalkEncryption;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  Dispose <protected>
        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        //
        //-------------------------------------------------------------------------

        public void Dispose()
        {
            // Passes true so that the trace listener is disposed; the flag makes repeated calls
            // harmless.
            Dispose(true);
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  Dispose <protected>
        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        //
        //-------------------------------------------------------------------------

        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_tracelistener != null)
                    {
                        // The listener came from the caller but is disposed here, so the caller
                        // must not keep using it after disposing this builder.
                        _tracelistener.Dispose();
                    }
                }

                // Note disposing has been done.
                _isDisposed = true;
            }
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTMessage
        //
        //-------------------------------------------------------------------------

        public string SetFTMessage(string stx, string etx, int exchangeID, FoxTalkMessageType foxTalkMessageType, FoxTalkEOFType foxTalkEOFType, string payload)
        {
            //STX, FT MESSAGE, ETX
            string ftMessage = string.Empty;

            // The frame is STX, the eight-digit hex frame length, the header, the payload and ETX,
            // joined as text in that order. The length is computed from the payload's character
            // count, so the payload should be the hex text the payload builders return.
            try
            {
                //FTMESSAGE 
                //1.  Determine frame length <8 bytes>
                string ftFrameLength = SetFTFrameLength(payload);

                //2.  Determine header <>
                //SET FT HEADER
                string ftHeader = SetFTHeader(exchangeID, foxTalkMessageType, foxTalkEOFType);

                // If any earlier step throws, this line is skipped and the caller gets an empty
                // string rather than a partial frame.
                ftMessage = stx + ftFrameLength + ftHeader + payload + etx;
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTMessage", ex.ToString(), "Error");
            }

            return ftMessage;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTK2Message
        //
        //-------------------------------------------------------------------------

        public string SetFTK2Message(string stx, string etx, int exchangeID, FoxTalkMessageType foxTalkMessageType, FoxTalkEOFType foxTalkEOFType, string serverNonce)
        {
            //STX, FT MESSAGE, ETX
            string ftMessage = string.Empty;

            // Builds the key-exchange frame: the client nonce hex, the new AES key hex and the
            // server nonce as given, followed by the hex of the SHA-1 hash of those three. The
            // result is wrapped like any other frame. The new key is also stored in Key, so
            // calling this again replaces the session key used by later encrypted payloads.
            try
            {
                //CONCATENATE the <<client nonce as a 32 byte hex  + AESKey as a 64 byte hex + server nonce  as a 32 byte hex>>
                //key used to encrypt and decrypt the remainder of the Foxtalk messages
                
                //Provides a cryptographically strong random number generator (RNG) for creating our client nonce
                byte[] clientNonce = _foxTalkEncryption.GetAESKey();
                // The hex text of the nonce, not the raw bytes, is what goes into both the hashed
                // input and the frame body.
                string clientNonceHex = _converter.ConvertByteArray2Hex(clientNonce);

                if (_traceOn)
                {
                    WriteTrace("clientNonce", clientNonceHex, string.Empty, "Info");
                }

                //Provides public and private rights to the symmetric algorithm login key()
                byte[] aesKey = _foxTalkEncryption.GetAESKey();
                string aesKeyHex = _converter.ConvertByteArray2Hex(aesKey);

                // Key is derived from the hex text through the converter, the same way the hashed
                // input below is turned into bytes.
                Key = _converter.ConvertString2ByteArray(aesKeyHex);

                // The server nonce is appended exactly as received, with no conversion or length
                // check.
                string firstConcat = clientNonceHex + aesKeyHex + serverNonce;

                // The hash covers the converter's bytes of the concatenated hex text, not the raw
                // nonce and key bytes.
                byte[] firstConcatByteLogon = _converter.ConvertString2ByteArray(firstConcat);
                byte[] hash;

                using (SHA1 sha1Hash = new SHA1CryptoServiceProvider())
                {
                    // SHA-1 always yields a 20-byte digest, whatever the input length.
                    hash = sha1Hash.ComputeHash(firstConcatByteLogon);
                }

                string hashHex = _converter.ConvertByteArray2Hex(hash);

                if (_traceOn)
                {
                    WriteTrace("hash", hashHex, string.Empty, "Info");
                }

                // Holds the same three parts as the hashed input, followed by the hash hex. This
                // whole string is both the frame body and the input to the frame-length
                // calculation.
                string secondConcat = clientNonceHex + aesKeyHex + serverNonce + hashHex;

                //Create a 2048 bit RSA key
                using (RSACryptoServiceProvider RSAalg = new RSACryptoServiceProvider(2048))
                {
                }

                //END - CONCATENATE the <<client nonce as a 32 byte hex  + AESKey as a 64 byte hex + server nonce  as a 32 byte hex>>

                //SET FT FRAME LENGTH
                //1.  Determine frame length <8 bytes>
                string ftFrameLength = SetFTFrameLength(secondConcat);

                //2.  Determine header <>
                //SET FT HEADER
                string ftHeader = SetFTHeader(exchangeID, foxTalkMessageType, foxTalkEOFType);

                // On failure the caller gets an empty string. Key may already hold the new key if
                // the exception came after the key was stored.
                ftMessage = stx + ftFrameLength + ftHeader + secondConcat + etx;
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTK2Message", ex.ToString(), "Error");
            }

            return ftMessage;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTFrameLength
        //
        //-------------------------------------------------------------------------

        public string SetFTFrameLength(string payload)
        {
            string connectFrameLength = string.Empty;

            // Counts eight hex digits each for STX, ETX, the length field and the header, adds the
            // payload's character count, and halves the total to get bytes. The halving is integer
            // division done before Math.Round, so an odd total rounds down. Example: a
            // 100-character payload gives 8+8+8+100+8 = 132, halved to 66 and written as 00000042.
            try
            {
                int sizeSTX = 8;
                int sizeETX = 8;
                int sizeFrameLength = 8;
                int sizeHeader = 8;
                // A null payload throws here; the exception is traced and an empty length is
                // returned.
                int sizePayload = payload.Length;
                uint rawFrameLength = Convert.ToUInt32(Math.Round((decimal)((sizeSTX + sizeHeader + sizeFrameLength + sizePayload + sizeETX) / 2)));

                int sizeOfFrameLength = 8 - rawFrameLength.ToString("X").Length;
                int sizeConnectFrameLenth = rawFrameLength.ToString("X").Length + sizeOfFrameLength;
                // The two computed sizes always add up to 8, so the format is X8. The value is
                // zero-padded to eight upper-case hex digits, and because a uint never needs more
                // than eight, the field is always exactly eight characters.
                connectFrameLength = rawFrameLength.ToString("X" + sizeConnectFrameLenth.ToString()); //0xC4
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTFrameLength", ex.ToString(), "Error");
            }

            return connectFrameLength;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTHeader
        //
        //-------------------------------------------------------------------------

        public string SetFTHeader(int exchangeID, FoxTalkMessageType foxTalkMessageType, FoxTalkEOFType endOfMessageType)
        {
            string frameHeader = string.Empty;

            try
            {
                // The header is the exchange ID as at least four hex digits, followed by the hex
                // of the message-type enum name and then the hex of the end-of-message enum name.
                string exchangeIDHex = string.Empty;
                byte[] buffer;

                int sizeOfExchangeID = 0;
                int length = 0;

                //GET EXCHAAGE ID HEX VALUEW
                sizeOfExchangeID = 4 - exchangeID.ToString("X").Length;
                length = exchangeID.ToString("X").Length + sizeOfExchangeID;
                // As in SetFTFrameLength, the widths sum to 4, so this is X4: exchange ID 70
                // becomes 0046. Values above 0xFFFF still print in full, so the field then grows
                // beyond four digits.
                exchangeIDHex = exchangeID.ToString("X" + length.ToString()); //0x2e ex id 0046

                //Get Hex value of operation code e.g. "CON"
                int foxTalkMessageTypeRange = 2;
                // The enum member's name, not its numeric value, is converted to hex, so renaming
                // a member changes the bytes sent.
                buffer = _converter.ConvertString2ByteArray(foxTalkMessageType.ToString());
                string conHex = _converter.ConvertByteArray2Hex(buffer);

                if (conHex.Length == foxTalkMessageTypeRange)
                {
                    frameHeader = conHex;
                }
                else
                {
                    frameHeader = conHex;

                    for (int i = 0; i < (foxTalkMessageTypeRange-conHex.Length); i += 2)
                    {
                        frameHeader += "20"; //Empty space ansi code
                    }
                }

                //Get Hex value of Good Transfer byte -> 07d0 or 07d1
                int eofLengthRange = 2;
                // The end-of-message type is also encoded by its enum name, converted the same way
                // as the message type.
                buffer = _converter.ConvertString2ByteArray(endOfMessageType.ToString());
                string gtHex = _converter.ConvertByteArray2Hex(buffer);

                if (gtHex.Length == eofLengthRange)
                {
                    frameHeader = conHex;
                }
                else
                {
                    frameHeader = gtHex;

                    for (int i = 0; i < (eofLengthRange-gtHex.Length); i += 2)
                    {
                        frameHeader += "20"; //Empty space ansi code
                    }
                }

                //Construct Frame Header and Return
                frameHeader = exchangeIDHex + conHex + gtHex;
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTHeader", ex.ToString(), "Error");
            }

            return frameHeader;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTMessagePayload
        //
        //-------------------------------------------------------------------------

        public string SetFTMessagePayload(string correlationID, string clientOri, string msgType, string messageKey, string payload, OFMLType oFMLType)
        {
            string outPayload = string.Empty;

            // Wraps the data in OFML, turns the XML text into bytes and those bytes into hex,
            // giving the hex payload that SetFTMessage frames. The NULL and ADMIN types produce an
            // empty OFML string to convert.
            try
            {
                //Get payload
                string sendPayload = PlaceDataInOFML(correlationID, clientOri, msgType, messageKey, payload, oFMLType);

                byte[] msgPayload = _converter.ConvertString2ByteArray(sendPayload);
                string msgPayloadHex = _converter.ConvertByteArray2Hex(msgPayload);
                outPayload = msgPayloadHex;
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTMessagePayload", ex.ToString(), "Error");
            }

            return outPayload;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTMessagePayloadEncrypted
        //
        //-------------------------------------------------------------------------

        public string SetFTMessagePayloadEncrypted(string correlationID, string clientOri, string msgType, string messageKey, string payload, OFMLType oFMLType, byte[] key, byte[] IV)
        {
            string outPayload = string.Empty;

            // Takes the same OFML and hex steps as SetFTMessagePayload. The hex text is then
            // AES-encrypted, and the converter turns the ciphertext bytes back into a string.
            try
            {
                //Get payload
                string sendPayload = PlaceDataInOFML(correlationID, clientOri, msgType, messageKey, payload, oFMLType);

                byte[] msgPayloadPreEncryted = _converter.ConvertString2ByteArray(sendPayload);
                string msgPayloadHex = _converter.ConvertByteArray2Hex(msgPayloadPreEncryted);
                // Encrypts with the Key field and the given IV, so SetFTK2Message must have run on
                // this instance first.
                byte[] outEcryptedPayload = _foxTalkEncryption.EncryptStringToBytes_AES(msgPayloadHex, Key, IV);
                outPayload = _converter.ConvertByteArray2String(outEcryptedPayload);
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTMessagePayloadEncrypted", ex.ToString(), "Error");
            }

            return outPayload;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTConnectPayload
        //
        //-------------------------------------------------------------------------

        public string SetFTConnectPayload(uint majorVersion, uint minorVersion, uint maximumFrameLength, uint maximumIdleTimeout, uint defaultTimeout, FoxTalkUseEncryptionType useEncryption, FoxTalkObjectEncodingType objectEncoding, FoxTalkNewLineSequenceType newLineSequence)
        {
            string outPayload = string.Empty;

            // Joins the fields in a fixed order with no separators, so they can only be told apart
            // by position. The order is major and minor version, maximum frame length, maximum
            // idle time, default timeout, then the encryption, encoding and newline names as hex.
            // A helper that fails returns an empty piece, which moves every later field.
            try
            {
                //MAJOR AND MINOR VERSION NUMBER
                string foxTalkMajorMinorVersion = SetFTMajorMinorVersion(majorVersion, minorVersion);

                //MAXIMUM FRAME LENGTH
                string foxTalkMaximumFrameLength = SetFTMaximumFrameLength(maximumFrameLength);

                //MAXIMUM IDLE TIME
                string foxTalkMaximumIdleTime = SetFTMaximumIdleTime(maximumIdleTimeout);

                //DEFAULT TIMEOUT
                string foxTalkDefaultTimeout = SetFTDefaultTimeout(defaultTimeout);

                //USE ENCRYPTION
                string foxTalkUseEncryption = SetFTUseEncryption(useEncryption);

                //OBJECT ENCODING
                string foxTalkObjectEncoding = SetFTObjectEncodingType(objectEncoding);

                //NEWLINE SEQUENCE
                string foxTalkNewLineSequence = SetFTNewLineSequence(newLineSequence);

                //GET OUTPAYLOAD
                outPayload = foxTalkMajorMinorVersion + foxTalkMaximumFrameLength + foxTalkMaximumIdleTime +
                                 foxTalkDefaultTimeout + foxTalkUseEncryption + foxTalkObjectEncoding + foxTalkNewLineSequence;
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTConnectPayload", ex.ToString(), "Error");
            }

            return outPayload;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTMajorMinorVersion
        //
        //-------------------------------------------------------------------------

        private string SetFTMajorMinorVersion(uint majorVersionRequest, uint minorVersionRequest)
        {
            string outMajorMinorVersionRequest = string.Empty;

            try
            {
                // Each version number is padded to a width of 4 on its own, and the two are joined
                // with the major version first.
                int zeroPaddingRange = 4;

                //GET MAJOR VERSION HEX VALUE
                string majorVersionHex = _converter.ConvertUInt322HexWithPadding(majorVersionRequest, zeroPaddingRange);

                //GET MINOR VERSION HEX VALUE
                string minorVersionHex = _converter.ConvertUInt322HexWithPadding(minorVersionRequest, zeroPaddingRange);

                outMajorMinorVersionRequest = majorVersionHex + minorVersionHex;
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTMajorMinorVersion", ex.ToString(), "Error");
            }

            return outMajorMinorVersionRequest;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTMaximumFrameLength
        //
        //-------------------------------------------------------------------------

        private string SetFTMaximumFrameLength(uint maximumFrameLengthRequest)
        {
            string outFTMaximumFrameLength = string.Empty;

            try
            {
                // The frame-length field gets a width of 8, wider than the 4 used for the other
                // numeric fields.
                int zeroPaddingRange = 8;

                //GET MAXIMUM FRAME LENGTH HEX
                outFTMaximumFrameLength = _converter.ConvertUInt322HexWithPadding(maximumFrameLengthRequest, zeroPaddingRange);
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTMaximumFrameLength", ex.ToString(), "Error");
            }

            return outFTMaximumFrameLength;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTMaximumIdleTime
        //
        //-------------------------------------------------------------------------

        private string SetFTMaximumIdleTime(uint maximumIdleTimeRequest)
        {
            string outFTMaximumIdleTimeout = string.Empty;

            try
            {
                // Idle time uses the same width of 4 as the version numbers.
                int zeroPaddingRange = 4;

                //GET MAXIMUM IDLE TIME
                outFTMaximumIdleTimeout = _converter.ConvertUInt322HexWithPadding(maximumIdleTimeRequest, zeroPaddingRange);
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTMaximumIdleTime", ex.ToString(), "Error");
            }

            return outFTMaximumIdleTimeout;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTDefaultTimeout
        //
        //-------------------------------------------------------------------------

        private string SetFTDefaultTimeout(uint defaultTimeoutRequest)
        {
            string outFTDefaultTimeout = string.Empty;

            try
            {
                // Default timeout also uses a width of 4.
                int zeroPaddingRange = 4;

                //GET DEFAULT TIMEOUT
                outFTDefaultTimeout = _converter.ConvertUInt322HexWithPadding(defaultTimeoutRequest, zeroPaddingRange);
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTDefaultTimeout", ex.ToString(), "Error");
            }

            return outFTDefaultTimeout;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTUseEncryption
        //
        //-------------------------------------------------------------------------

        private string SetFTUseEncryption(FoxTalkUseEncryptionType foxTalkUseEncryptionType)
        {
            string outFTUseEncryption = string.Empty;

            try
            {
                //2 bytes long
                byte[] buffer;
                // The enum name is converted to hex. If the hex is shorter than this target width,
                // 20 (a space) is appended once per missing pair of digits. A longer value is kept
                // whole, not cut, and a value already at least 2 digits long skips the loop.
                int length = 2;
                buffer = _converter.ConvertString2ByteArray(foxTalkUseEncryptionType.ToString());
                string hex = _converter.ConvertByteArray2Hex(buffer);

                //SAME SIZE AND NOTHING TO DO
                if (hex.Length == length)
                {
                    outFTUseEncryption = hex;
                }

                else //ADD PADDING
                {
                    outFTUseEncryption = hex;

                    for (int i = 0; i < (length-hex.Length); i += 2)
                    {
                        outFTUseEncryption += "20"; //Append empty space - ANSI 20
                    }
                }
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTUseEncryption", ex.ToString(), "Error");
            }

            return outFTUseEncryption;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTObjectEncodingType
        //
        //-------------------------------------------------------------------------

        private string SetFTObjectEncodingType(FoxTalkObjectEncodingType foxTalkObjectEncodingType)
        {
            string outFTObjectEncodingType = string.Empty;

            try
            {
                //6 bytes long
                byte[] buffer;
                // Target of 6 hex digits. Example: a 4-digit value runs the loop once (i=0 appends
                // 20, then i=2 is not below 2), giving 6 digits.
                int length = 6;
                buffer = _converter.ConvertString2ByteArray(foxTalkObjectEncodingType.ToString());
                string hex = _converter.ConvertByteArray2Hex(buffer);

                //SAME SIZE AND NOTHING TO DO
                if (hex.Length == length)
                {
                    outFTObjectEncodingType = hex;
                }

                else //ADD PADDING
                {
                    outFTObjectEncodingType = hex;

                    for (int i = 0; i < (length - hex.Length); i += 2)
                    {
                        outFTObjectEncodingType += "20"; //Append empty space - ANSI 20
                    }
                }
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTObjectEncodingType", ex.ToString(), "Error");
            }

            return outFTObjectEncodingType;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  SetFTNewLineSequence
        //
        //-------------------------------------------------------------------------

        private string SetFTNewLineSequence(FoxTalkNewLineSequenceType foxTalkNewLineSequenceType)
        {
            string outFTNewLineSequence = string.Empty;

            try
            {
                //8 bytes long
                byte[] buffer;
                // Target of 8 hex digits. Example: a 2-digit value gets three 20 pairs (i=0, 2 and
                // 4, below the difference of 6), giving 8 digits.
                int length = 8;
                buffer = _converter.ConvertString2ByteArray(foxTalkNewLineSequenceType.ToString());
                string hex = _converter.ConvertByteArray2Hex(buffer);

                //SAME SIZE AND NOTHING TO DO
                if (hex.Length == length)
                {
                    outFTNewLineSequence = hex;
                }

                else //ADD PADDING
                {
                    outFTNewLineSequence = hex;

                    for (int i = 0; i < (length - hex.Length); i += 2)
                    {
                        outFTNewLineSequence += "20"; //Append empty space - ANSI 20
                    }
                }
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - SetFTNewLineSequence", ex.ToString(), "Error");
            }

            return outFTNewLineSequence;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  PlaceDataInOFML
        //
        //-------------------------------------------------------------------------

        private string PlaceDataInOFML(string correlationID, string clientOri, string msgType, string messageKey, string payload, OFMLType oFMLType)
        {
            string outMessage = string.Empty;

            // The client ID inside the payload is replaced with this builder's device ID before
            // wrapping. If the payload has an .ORI/ marker, only the exact form .ORI/<clientOri>.
            // is replaced; otherwise every .<clientOri> is. Example: with clientOri A1 and device
            // ID D9, X.ORI/A1.Y becomes X.ORI/D9.Y. An empty clientOri in the second branch turns
            // every dot into a dot followed by the device ID. This step runs outside the try, so a
            // null payload throws to the caller, whose own try catches it.
            if (payload.Contains(".ORI/"))
            {
                //use device value
                payload = payload.Replace(".ORI/" + clientOri + ".", ".ORI/" + _deviceID + ".");
            }

            else if (payload.Contains("." + clientOri))
            {
                //use device value
                payload = payload.Replace("." + clientOri, "." + _deviceID);
            }

            try
            {
                string daceEventSvcValue;
                XDocument msgBuild;
                string userAndPassword;
                string userName;
                string password;

                // Each case builds one OFML document and writes it as a single line, without
                // indentation or an XML declaration. XElement escapes text values, so a payload
                // containing < or & goes out as entities.
                switch (oFMLType)
                {
                    // FREEFORM sends the payload as text inside FRE. When the FOXTALKCON/TDAC
                    // setting exists and is non-empty, it becomes DAC and clientOri goes into an
                    // ID element. Otherwise, as always with the XML constructor, no ID element is
                    // sent and clientOri becomes DAC.
                    case OFMLType.FREEFORM:

                        //READ TDAC VALUE
                        daceEventSvcValue = _settingsConfig != null ? _settingsConfig.GetSetting("FOXTALKCON", "TDAC", SettingClassType.STRING) : null;
                        
                        //CHECK FOR NULL OR EMPTY - TO COVER BASECOACH XML WORKSPACE
                        if (!string.IsNullOrEmpty(daceEventSvcValue))
                        {
                            //BUILD OUTPUT MESSAGE
                            msgBuild = new XDocument(
                                       new XElement("OFML",
                                                    new XElement("HDR",
                                                                new XElement("ID", clientOri),
                                                                new XElement("REF", correlationID),
                                                                new XElement("DAC", daceEventSvcValue),
                                                                new XElement("MKE", "FREE")
                                                                ),
                                                    new XElement("TRN",
                                                                new XElement("FRE", payload)
                                                                )
                                                    )
                                            );

                            outMessage = msgBuild.ToString(SaveOptions.DisableFormatting);
                        }

                        else
                        {
                            //BUILD OUTPUT MESSAGE
                            msgBuild = new XDocument(
                                       new XElement("OFML",
                                                    new XElement("HDR",
                                                                new XElement("REF", correlationID),
                                                                new XElement("DAC", clientOri),
                                                                new XElement("MKE", "FREE")
                                                                ),
                                                    new XElement("TRN",
                                                                new XElement("FRE", payload)
                                                                )
                                                    )
                                            );

                            outMessage = msgBuild.ToString(SaveOptions.DisableFormatting);
                        }

                        break;

                    // PELDEVEX requires the payload to be a well-formed XML document, whose root
                    // element is placed inside TRN. A parse failure is caught below and yields an
                    // empty message. Unlike the other types, the header carries msgType as DST and
                    // messageKey as MKE, and it has no REF or ID element.
                    case OFMLType.PELDEVEX:

                        //GET PAYLOAD AS XML CONTENT
                        XDocument activeProject = XDocument.Parse(payload);

                        //BUILD OUTPUT MESSAGE
                        msgBuild = new XDocument(
                                   new XElement("OFML",
                                                new XElement("HDR",
                                                            new XElement("DAC", clientOri),
                                                            new XElement("DST", msgType),
                                                            new XElement("MKE", messageKey)
                                                            ),
                                                new XElement("TRN",
                                                        activeProject.Root
                                                             )
                                                )
                                        );

                        outMessage = msgBuild.ToString(SaveOptions.DisableFormatting);

                        break;

                    // ARLOGON expects a dot-separated payload in which part 1 is the user name and
                    // part 2 the password, each trimmed; part 0 is ignored. Example:
                    // LOGON.user1.pw1 gives USR user1 and PWD pw1. Missing parts leave their
                    // values empty, and a password containing a dot keeps only the text before
                    // that dot.
                    case OFMLType.ARLOGON:

                        //EXTRACT USERNAME AND PASSWORD
                        userName = string.Empty;
                        password = string.Empty;

                        userAndPassword = payload;
                        string[] userSplitter = userAndPassword.Split('.');

                        if (userSplitter.Length >= 2)
                        {
                            userName = userSplitter[1].Trim();
                        }

                        if (userSplitter.Length >= 3)
                        {
                            password = userSplitter[2].Trim();
                        }

                        //READ TDAC VALUE
                        daceEventSvcValue = _settingsConfig != null ? _settingsConfig.GetSetting("FOXTALKCON", "TDAC", SettingClassType.STRING) : null;

                        // Unlike FREEFORM, a missing TDAC setting here only swaps DAC to
                        // clientOri; the ID element is still sent.
                        if (string.IsNullOrEmpty(daceEventSvcValue))
                        {
                            daceEventSvcValue = clientOri;
                        }

                        //BUILD OUTPUT MESSAGE
                        msgBuild = new XDocument(
                                   new XElement("OFML",
                                                new XElement("HDR",
                                                            new XElement("ID", clientOri),
                                                            new XElement("REF", correlationID),
                                                            new XElement("DAC", daceEventSvcValue),
                                                            new XElement("MKE", "LOGON")
                                                            ),
                                                new XElement("TRN",
                                                            new XElement("USR", userName),
                                                            new XElement("PWD", password)
                                                            )
                                                )
                                        );

                        outMessage = msgBuild.ToString(SaveOptions.DisableFormatting);

                        break;

                    // ARLOGOFF splits the payload the same way as ARLOGON, but only the user name
                    // goes into TRN.
                    case OFMLType.ARLOGOFF:

                        //EXTRACT USERNAME AND PASSWORD
                        userName = string.Empty;
                        userAndPassword = payload;
                        string[] userSplitterLO = userAndPassword.Split('.');

                        if (userSplitterLO.Length >= 2)
                        {
                            userName = userSplitterLO[1].Trim();
                        }

                        if (userSplitterLO.Length >= 3)
                        {
                            password = userSplitterLO[2].Trim();
                        }

                        //READ TDAC VALUE
                        daceEventSvcValue = _settingsConfig != null ? _settingsConfig.GetSetting("FOXTALKCON", "TDAC", SettingClassType.STRING) : null;

                        if (string.IsNullOrEmpty(daceEventSvcValue))
                        {
                            daceEventSvcValue = clientOri;
                        }

                         //BUILD OUTPUT MESSAGE
                        msgBuild = new XDocument(
                                   new XElement("OFML",
                                                new XElement("HDR",
                                                            new XElement("ID", clientOri),
                                                            new XElement("REF", correlationID),
                                                            new XElement("DAC", daceEventSvcValue),
                                                            new XElement("MKE", "LOGOFF")
                                                            ),
                                                new XElement("TRN",
                                                            new XElement("USR", userName)
                                                            )
                                                )
                                        );

                        outMessage = msgBuild.ToString(SaveOptions.DisableFormatting);

                        break;

                    // NULL and ADMIN build nothing, so the result is an empty string.
                    case OFMLType.NULL:

                        break;

                    case OFMLType.ADMIN:

                        break;
                }
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - PlaceDataInOFML", ex.ToString(), "Error");
            }

            return outMessage;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  GetCorrelationID
        //
        //-------------------------------------------------------------------------

        public string GetCorrelationID()
        {
            // Returns the stored counter text as read and saves the next value, so the caller gets
            // the value from before the increment. Example: a stored 41 returns 41 and saves 42.
            // Missing or non-numeric text saves 1 and is returned unchanged, possibly empty. INI
            // and GlobalProfile use FOXTALKCON/NextCorrelationID in the settings store, and XML
            // uses NextExchangeID in the XML store. Any other config type reads nothing, returns
            // an empty string and saves nothing.
            string outValue = string.Empty;
            string holdValue = string.Empty;

            try
            {
                switch (_configFileType)
                {
                    //IF INI CONFIGPROFILER
                    case ConfigFileType.INI:
                    case ConfigFileType.GlobalProfile:
                        holdValue = _settingsConfig.GetSetting("FOXTALKCON", "NextCorrelationID", SettingClassType.STRING);
                        break;

                    //IF XML CONFIGPROFILER
                    case ConfigFileType.XML:
                        holdValue = _xmlConfig.GetXmlSetting("NextExchangeID");
                        break;
                }

                // Captured before the increment, so the caller gets the current stored value, not
                // the one saved below.
                outValue = holdValue;

                int value = 0;

                if (int.TryParse(holdValue, out value))
                {
                    value++;
                }

                else
                {
                    value = 1;
                }

                switch (_configFileType)
                {
                    //IF INI CONFIGPROFILER
                    case ConfigFileType.INI:
                    case ConfigFileType.GlobalProfile:
                        _settingsConfig.SaveSetting("FOXTALKCON", "NextCorrelationID", Convert.ToString(value), SettingClassType.STRING);
                        break;

                    //IF XML CONFIGPROFILER
                    case ConfigFileType.XML:
                        _xmlConfig.SetXmlSetting("NextExchangeID", Convert.ToString(value));
                        break;
                }
            }

            catch (System.Exception ex)
            {
                WriteTrace("FoxTalkMessageBuilder", "Exception - GetCorrelationID", ex.ToString(), "Error");
            }

            return outValue;
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  GetFoxTalkExchangeID
        //
        // Limit is 65000
        //-------------------------------------------------------------------------

        public string GetFoxTalkExchangeID()
        {
            // Counts from 1 to 65000 per builder instance, then wraps back to 1, so 0 is never
            // returned. The count is held only in memory and starts over with each new instance.
            string outValue = string.Empty;
                      
            foxTalkExchangeID++;

            if (foxTalkExchangeID > 65000)  //range would be 0-65000
            {
                foxTalkExchangeID = 1;
            }

            // Returned as decimal text, whereas SetFTHeader writes the exchange ID in hex.
            return Convert.ToString(foxTalkExchangeID);
        }

        //-------------------------------------------------------------------------
        //
        // FUNCTION:  WriteTrace
        //
        //-------------------------------------------------------------------------

        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            // Writes through the static Trace class, so the output reaches whatever listeners are
            // registered there; _tracelistener is only checked for null. Each line reads
            // ClassName-<class> : MethodName-<method> : TraceMessage-<message>, and the category
            // is passed through as the Trace category.
            if (_tracelistener != null)
            {
                Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
            }
        }
    }
}
