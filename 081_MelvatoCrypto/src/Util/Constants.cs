/*
 * Size and iteration constants, in bytes unless named in bits. The uppercase names alias the
 * others, so KEY_SIZE_256_IN_BITS is 32 × 8 = 256.
 */
namespace Melvato.Crypto.Util
{
    public static class Constants
    {
        public const int SaltSize = 16;
        public const int AesKeySize = 32;
        public const int HmacKeySize = 32;
        public const int BlockSize = 16;
        public const int HmacSize = 32;
        public const int Pbkdf2Iterations = 52768;
        public const int HASH_SIZE = HmacSize;
        public const int KEY_SIZE_256_IN_BYTES = AesKeySize;
        public const int KEY_SIZE_256_IN_BITS = AesKeySize * 8;
    }
}
