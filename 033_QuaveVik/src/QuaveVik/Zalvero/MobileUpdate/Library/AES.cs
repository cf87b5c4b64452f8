/*
 * Wraps native AES routines in aes.dll behind ICryptoAlgorithm. A single ctx value, zero-filled at
 * construction, is passed by reference to every native call. SetKey fills its key schedules, which
 * Encrypt and Decrypt then use to transform data from the input array into the output array, so
 * SetKey must run first. ByteArrayString formats bytes as hex text.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;


namespace QuaveVik.Zalvero.MobileUpdate.Library
{
    public class AES : ICryptoAlgorithm
    {
        public const int keySize = 32;
        public const int dataSize = 16;

        private ctx context;

        public AES()
        {
            context = new ctx(0);
        }

        [DllImport("aes.dll", EntryPoint = "_aes_set_key@16", SetLastError = true)]
        private static extern Int32
        private_set_key(Byte[] k, UInt32 key_length, UInt32 mode, ref ctx cx);
        public void SetKey(byte[] k, String password)
        {
            // The length argument is always keySize (32), whatever k's length, and the password
            // parameter is not passed on.
            private_set_key(k, keySize, 3u, ref context);
        }
        [DllImport("aes.dll", EntryPoint = "_aes_decrypt@12", SetLastError = true)]
        private static extern Int32 private_decrypt(byte[] input, byte[] output, ref ctx cx);
        public void Decrypt(byte[] i, byte[] o)
        {
            private_decrypt(i, o, ref context);
        }

        [DllImport("aes.dll", EntryPoint = "_aes_encrypt@12", SetLastError = true)]
        private static extern Int32 private_encrypt(byte[] input, byte[] output, ref ctx cx);
        public void Encrypt(byte[] i, byte[] o)
        {
            private_encrypt(i, o, ref context);
        }

        /// <summary>
        /// Field order and the SizeConst counts fix the marshalled layout that the native routines
        /// read and write through the ref parameter. Changing either changes what the native code
        /// receives.
        /// </summary>
        private struct ctx
        {
            public UInt32 Nkey;
            public UInt32 Nrnd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt32[] Sr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt32[] Ekey;		/* encryption key	      */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt32[] Dkey;		/* decryption key	      */
            public UInt32 Emode;

            /// <summary>
            /// The arrays are allocated at their marshalled sizes so that the value can be
            /// marshalled to the native calls.
            /// </summary>
            public ctx(int val)
            {
                Nkey = 0;
                Nrnd = 0;
                Sr = new UInt32[4];
                Ekey = new UInt32[64];
                Dkey = new UInt32[64];
                Emode = 0;
            }

            public override string ToString()
            {
                return "AES.ctx ToString()";
            }
        };

        /// <summary>
        /// Example: K = {0x0A, 0xFF} with len 2 gives "0AFF". A null K or a len of 0 gives
        /// "&gt;&gt;NULL!". len must not exceed K.Length.
        /// </summary>
        public static String ByteArrayString(Byte[] K, UInt32 len)
        {
            if ((K != null) && (len > 0))
            {
                String s = String.Format("{0:X2}", K[0]);
                for (int i = 1; i < len; i++)
                    s += String.Format("{0:X2}", K[i]);
                return s;
            }
            else
                return ">>NULL!";
        }
    };

}
