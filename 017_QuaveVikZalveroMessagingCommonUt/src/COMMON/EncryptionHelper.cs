/*
 * Encrypts and decrypts message strings in place, choosing between a FIPS component and the Xceed
 * encryption library according to EncryptType. Callers set an instance up through its properties
 * and then call Encrypt or Decrypt, which take the text by ref and return true or false. Only
 * eneFIPS192bit selects the FIPS component, which is created on first use and kept for the
 * instance. Every other level goes through PrepareEncryptionMethod, which builds a fresh Rijndael
 * or Twofish method on each call from EncryptMethod, HashingMethod, KeySize, PassPhrase,
 * EncryptMode and PaddingMethod. Both paths need the Xceed license to be accepted first, and
 * exceptions are posted as Error traces to the constructor's EventBoard.
 */
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.FIPS;
using XceedEncryptionLib;
using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Messaging.Common.Utils.COMMON
{
    public class EncryptionHelper:IEventBoardSubscriber
    {
        #region Constants
        private const string XceedEncryptLic = "XCEED-ENCRYPTION-LICENSE-KEY-PLACEHOLDER";
        #endregion
        
        #region Enumerations
        /// <summary>
        /// Selects the cipher in PrepareEncryptionMethod. Rijndael is 0, which is also the value of
        /// an unset field, so Rijndael is the default.
        /// </summary>
        public enum EncryptionMethodEnum
        {
            Rijndael = 0,
            TwoFish = 1,
        }
        /// <summary>
        /// The aliases share values with the levels they name, so RC4 and ene256bit are both 4 and
        /// compare equal. Within this class, the only value that changes behaviour is
        /// eneFIPS192bit, and every other value takes the Xceed path.
        /// </summary>
        public enum EncryptionType
        {
            eneStandard = 1,
            ene128Bit = 2,
            ene192bit = 3,
            ene256bit = 4,
            eneFIPS192bit = 5,
            // The names the hub-to-hub provider links (013) choose a level by.
            AES128 = ene128Bit,
            AES192 = ene192bit,
            RC2 = eneStandard,
            RC4 = ene256bit,
        }
        /// <summary>
        /// Chooses how the pass phrase is hashed into the secret key. SHA uses a fixed 256-bit
        /// hash, and Haval uses a hash of KeySize bits.
        /// </summary>
        public enum HashingMethodEnum
        {
            SHA = 0,
            Haval = 1,
        }
        #endregion
        
        #region Members
        /// <summary>
        /// Sets the bit length of the key derived from the pass phrase and, with Haval, the hash
        /// size. It is 128 unless changed.
        /// </summary>
        private short keySize =128;
        /// <summary>
        /// Defaults to the FIPS path, so a helper whose EncryptType is never set never reaches the
        /// Xceed cipher settings below.
        /// </summary>
        private EncryptionType encryptType = EncryptionType.eneFIPS192bit;
        /// <summary>
        /// Source of the secret key on the Xceed path. The FIPS path does not read it.
        /// </summary>
        private string passPhrase = "PASSPHRASE-PLACEHOLDER";
        private HashingMethodEnum hashingMethod = HashingMethodEnum.Haval;

        /// <summary>
        /// These three fields stay at their enum value 0 until their properties are set.
        /// </summary>
        private EncryptionMethodEnum encryptMethod;
        private EXEEncryptionMode encryptMode;
        private EXEPaddingMethod paddingMethod;
        /// <summary>
        /// Created by CheckFipsWrapper on the first FIPS call, then reused by later Encrypt and
        /// Decrypt calls on the same instance.
        /// </summary>
        private FIPS.CCW _fips;
        #endregion
        
        #region Events
        private EventBoard _eventBoard;
        private bool _traceOn;
        #endregion
        
        #region Constructor
        public EncryptionHelper(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }
        #endregion

        #region IEventBoardSubscriber Members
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
        #region Properties
        /// <summary>
        /// The setter does no range check. The value goes unchanged to SetSecretKeyFromPassPhrase
        /// and, with Haval, to HashSize, so the library decides which sizes it accepts.
        /// </summary>
        public short KeySize
        {
            get { return keySize; }
            set { keySize = value; }
        }
        
		/// <summary>
		/// CompressionHelper.Decompress sets this from its int argument on any helper it creates.
		/// </summary>
		public EncryptionType EncryptType
        {
            get { return encryptType; }
            set { encryptType = value; }
        }

        public string PassPhrase
        {
            get { return passPhrase; }
            set { passPhrase = value; }
        }

        public EncryptionMethodEnum EncryptMethod
        {
            get { return encryptMethod; }
            set { encryptMethod = value; }
        }

        public EXEEncryptionMode EncryptMode
        {
            get { return encryptMode; }
            set { encryptMode = value; }
        }

        public EXEPaddingMethod PaddingMethod
        {
            get { return paddingMethod; }
            set { paddingMethod = value; }
        }

        public HashingMethodEnum HashingMethod
        {
            get { return hashingMethod; }
            set { hashingMethod = value; }
        }
        #endregion

        /// <summary>
        /// A true return does not guarantee non-empty text, because an empty result from the
        /// library is stored as an empty message. The message is replaced only after the cipher
        /// call returns, so a failure leaves the original text in place.
        /// </summary>
        public bool Encrypt(ref string msgToEncrypt, string errMsg)
        {
            var retVal = true;

            //Declare the Xceed Encryption Object
            XceedEncryption xceedEncrypt = new XceedEncryption();
            string encryptedMessage = string.Empty;

            try
            {
                // The Xceed license is checked even on the FIPS path, so a rejected license makes
                // FIPS encryption fail as well.
                if (!xceedEncrypt.License(XceedEncryptLic))
                {
                    errMsg = "Invalid Encryption License";
                    return false;
                }

                // On the FIPS path the component's result replaces the message directly, and
                // retVal stays true unless the component throws.
                if (encryptType == EncryptionType.eneFIPS192bit)
                {
                    CheckFipsWrapper();
                    
                    encryptedMessage = _fips.Encrypt(msgToEncrypt);

                    msgToEncrypt = encryptedMessage;
                    retVal = true;
                }
                else
                {
                    // A new method object is configured on every call, so property changes take
                    // effect on the next Encrypt or Decrypt.
                    if (PrepareEncryptionMethod(ref xceedEncrypt, ref errMsg))
                    {
                        object sourceText = msgToEncrypt;
                        encryptedMessage = xceedEncrypt.Encrypt(ref sourceText, true);
                        if (encryptedMessage.Length == 0)
                        {
                            msgToEncrypt = string.Empty;
                        }
                        else
                        {
                            msgToEncrypt = encryptedMessage;
                        }
                    }
                    else
                    {
                        retVal = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either path are traced and turned into false.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("EncryptionHelper", "Encrypt - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (xceedEncrypt != null)
                {
                    xceedEncrypt = null;
                }
            }

            return retVal;
        }


        /// <summary>
        /// Works like Encrypt, but rejects null or empty input with false before the license is
        /// even checked.
        /// </summary>
        public bool Decrypt(ref string msgToDecrypt, string errMsg)
        {
            if (string.IsNullOrEmpty(msgToDecrypt))
            {
                errMsg = "Message to Decrypt is Null or Empty";
                return false;
            }
            
            bool retVal = true;

            //Declare the Xceed Encryption Object
            XceedEncryption xceedEncrypt = new XceedEncryption();
            string decryptedMessage = string.Empty;

            try
            {
                if (!xceedEncrypt.License(XceedEncryptLic))
                {
                    errMsg = "Invalid Encryption License";
                    return false;
                }

                // Decryption must use the same EncryptType as the Encrypt call that produced the
                // text. On the Xceed path it must also use the same method, hash, key size, pass
                // phrase, mode and padding.
                if (encryptType == EncryptionType.eneFIPS192bit)
                {
                    CheckFipsWrapper();

                    decryptedMessage = _fips.Decrypt(msgToDecrypt);

                    msgToDecrypt = decryptedMessage;
                    retVal = true;
                }
                else
                {
                    if (PrepareEncryptionMethod(ref xceedEncrypt, ref errMsg))
                    {
                        object sourceText = msgToDecrypt;
                        decryptedMessage = xceedEncrypt.Decrypt(ref sourceText, true);
                        if (decryptedMessage.Length == 0)
                        {
                            msgToDecrypt = string.Empty;
                        }
                        else
                        {
                            msgToDecrypt = decryptedMessage;
                        }
                    }
                    else
                    {
                        retVal = false;
                    }
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("EncryptionHelper", "Decrypt - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (xceedEncrypt != null)
                {
                    xceedEncrypt = null;
                }
            }

            return retVal;
        }
        #endregion

        #region Privates
        /// <summary>
        /// Creates the FIPS component only when none exists yet, so an instance keeps one component
        /// for all later calls.
        /// </summary>
        private void CheckFipsWrapper()
        {
            if (_fips == null)
                _fips = new FIPS.CCW();
        }

        /// <summary>
        /// Builds the cipher object for the current settings and attaches it to the given
        /// XceedEncryption. Of the encryptor, only its EncryptionMethod property is changed.
        /// Returns false and sets errMsg when a step fails or throws.
        /// </summary>
        private bool PrepareEncryptionMethod(ref XceedEncryption encryptor, ref string errMsg)
        {
            //Declare the Xceed Encryption Method Objects - the Secret key will be derived from a hash of the Pass Phrase
            XceedRijndaelEncryptionMethod rijndaelEncrypt = null;
            XceedTwofishEncryptionMethod twofishEncrypt = null;
            bool retVal = true;

            try
            {
                switch (encryptMethod)
                {
                    case EncryptionMethodEnum.Rijndael:

                        //Create a object of class XceedRijndaelEncryptionMethod
                        rijndaelEncrypt = new XceedRijndaelEncryptionMethod();
                        if (rijndaelEncrypt != null)
                        {
                            switch (hashingMethod)
                            {
                                case HashingMethodEnum.SHA:
                                    XceedSHAHashingMethod hashSHA
                                            = new XceedSHAHashingMethod();
                                    if (hashSHA != null)
                                    {
                                        // SHA always hashes to 256 bits whatever KeySize is.
                                        // Haval, below, follows KeySize, which gives 128 with the
                                        // default settings.
                                        hashSHA.HashSize = 256;
                                        rijndaelEncrypt.HashingMethod = hashSHA;
                                    }
                                    else
                                    {
                                        retVal= false;
                                    }
                                    break;
                                
                                case HashingMethodEnum.Haval:
                                    XceedHavalHashingMethod hashHaval
                                            = new XceedHavalHashingMethod();
                                    if (hashHaval != null)
                                    {
                                        hashHaval.HashSize = keySize;
                                        rijndaelEncrypt.HashingMethod = hashHaval;
                                    }
                                    else
                                    {
                                        retVal = false;
                                    }
                                    break;
                            }
                        
                            //Set the encryption mode
                            rijndaelEncrypt.EncryptionMode = encryptMode;

                            //Set the padding method
                            rijndaelEncrypt.PaddingMethod = paddingMethod;

                            //Set the secret key from the Pass Phrase
                            rijndaelEncrypt.SetSecretKeyFromPassPhrase(passPhrase, keySize);

                            //Set a random init vector for Cipher Block Chaining (CBC)
                            if (encryptMode == EXEEncryptionMode.emoChainedBlocks)
                            {
                                rijndaelEncrypt.SetRandomInitVector();
                            }
                            //Assign the encryption method and object to encrypt and decrypt
                            encryptor.EncryptionMethod = rijndaelEncrypt;
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    // Follows the same steps as the Rijndael case and differs only in the cipher
                    // class.
                    case EncryptionMethodEnum.TwoFish:
                        twofishEncrypt = new XceedTwofishEncryptionMethod();
                        if (twofishEncrypt != null)
                        {
                            switch (hashingMethod)
                            {
                                case HashingMethodEnum.SHA:
                                    XceedSHAHashingMethod hashSHA
                                            = new XceedSHAHashingMethod();
                                    if (hashSHA != null)
                                    {
                                        hashSHA.HashSize = 256;
                                        twofishEncrypt.HashingMethod = hashSHA;
                                    }
                                    else
                                    {
                                        retVal = false;
                                    }
                                    break;

                                case HashingMethodEnum.Haval:
                                    XceedHavalHashingMethod hashHaval
                                            = new XceedHavalHashingMethod();
                                    if (hashHaval != null)
                                    {
                                        hashHaval.HashSize = keySize;
                                        twofishEncrypt.HashingMethod = hashHaval;
                                    }
                                    else
                                    {
                                        retVal = false;
                                    }
                                    break;
                            }
                            //Set the encryption mode
                            twofishEncrypt.EncryptionMode = encryptMode;

                            //Set the padding method
                            twofishEncrypt.PaddingMethod = paddingMethod;

                            //Set the secret key from the Pass Phrase
                            twofishEncrypt.SetSecretKeyFromPassPhrase(passPhrase, keySize);

                            //Set a random init vector for Cipher Block Chaining (CBC)
                            if (encryptMode == EXEEncryptionMode.emoChainedBlocks)
                            {
                                twofishEncrypt.SetRandomInitVector();
                            }
                            //Assign the encryption method and object to encrypt and decrypt
                            encryptor.EncryptionMethod = twofishEncrypt;
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception here is traced and makes Encrypt or Decrypt return false.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("EncryptionHelper", "PrepareEncryptionMethod - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (rijndaelEncrypt != null)
                {
                    rijndaelEncrypt = null;
                }
                if (twofishEncrypt != null)
                {
                    twofishEncrypt = null;
                }
            }

            // errMsg is set only on failure, and every failing step gives the same generic
            // message.
            if (!retVal)
            {
                errMsg = "Error during Encryption method initialization";
            }
            return retVal;
        }
        #endregion
    }
}
