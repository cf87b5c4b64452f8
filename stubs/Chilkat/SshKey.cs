// Stand-in for Chilkat.SshKey: an RSA key pair read from or written to OpenSSH/RFC 4716 text (027's SecureFTP and
// SshKeys). Like the other classes it works only once unlocked, which this replacement never is.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Renci.SshNet;

namespace Chilkat
{
    public class SshKey : Component
    {
        private RSAParameters _key;
        internal PrivateKeyFile KeyFile;

        /// <summary>The pass phrase of an encrypted private key.</summary>
        public string Password { get; set; }

        /// <summary>The text of a file, or null.</summary>
        public string LoadText(string path)
        {
            string text = null;
            return Run(() => { text = File.ReadAllText(path); return true; }) ? text : null;
        }

        public bool SaveText(string text, string path)
        {
            return Run(() => { File.WriteAllText(path, text); return true; });
        }

        public bool FromOpenSshPrivateKey(string keyText)
        {
            return Run(() =>
            {
                using (MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes(keyText)))
                {
                    KeyFile = string.IsNullOrEmpty(Password) ? new PrivateKeyFile(stream) : new PrivateKeyFile(stream, Password);
                }
                return true;
            });
        }

        public bool GenerateRsaKey(int numBits, int exponent)
        {
            return Run(() =>
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(numBits))
                {
                    _key = rsa.ExportParameters(true);
                }
                return true;
            });
        }

        /// <summary>PKCS#1 PEM of the generated key; an encrypted key (a Password set) is refused.</summary>
        public string ToOpenSshPrivateKey(bool encrypt)
        {
            string text = null;
            bool done = Run(() =>
            {
                if (encrypt && !string.IsNullOrEmpty(Password))
                {
                    throw new NotSupportedException("encrypted private keys are not written by this stand-in");
                }
                byte[] body = Der(0x30, Concat(Der(0x02, new byte[] { 0 }), Integer(_key.Modulus), Integer(_key.Exponent), Integer(_key.D),
                    Integer(_key.P), Integer(_key.Q), Integer(_key.DP), Integer(_key.DQ), Integer(_key.InverseQ)));
                text = "-----BEGIN RSA PRIVATE KEY-----\n" + Convert.ToBase64String(body, Base64FormattingOptions.InsertLineBreaks) + "\n-----END RSA PRIVATE KEY-----\n";
                return true;
            });
            return done ? text : null;
        }

        public string ToOpenSshPublicKey()
        {
            string text = null;
            return Run(() => { text = "ssh-rsa " + Convert.ToBase64String(PublicBlob()); return true; }) ? text : null;
        }

        public string ToRfc4716PublicKey()
        {
            string text = null;
            return Run(() =>
            {
                text = "---- BEGIN SSH2 PUBLIC KEY ----\n" + Convert.ToBase64String(PublicBlob(), Base64FormattingOptions.InsertLineBreaks) + "\n---- END SSH2 PUBLIC KEY ----\n";
                return true;
            }) ? text : null;
        }

        private byte[] PublicBlob()
        {
            return Concat(Wire(Encoding.ASCII.GetBytes("ssh-rsa")), Wire(Positive(_key.Exponent)), Wire(Positive(_key.Modulus)));
        }

        private static byte[] Positive(byte[] value)
        {
            return value[0] >= 0x80 ? Concat(new byte[] { 0 }, value) : value;
        }

        private static byte[] Wire(byte[] value)
        {
            byte[] length = BitConverter.GetBytes(value.Length);
            Array.Reverse(length);
            return Concat(length, value);
        }

        private static byte[] Integer(byte[] value)
        {
            return Der(0x02, Positive(value));
        }

        private static byte[] Der(byte tag, byte[] content)
        {
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length }
                : content.Length < 0x100 ? new byte[] { 0x81, (byte)content.Length } : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return Concat(new[] { tag }, length, content);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream stream = new MemoryStream();
            foreach (byte[] part in parts)
            {
                stream.Write(part, 0, part.Length);
            }
            return stream.ToArray();
        }
    }
}
