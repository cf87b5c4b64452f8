/*
 * Option sets: Base64 whitespace handling and encryption direction.
 */
namespace Melvato.Crypto
{
    public enum FromBase64TransformMode
    {
		IgnoreWhiteSpaces = 0,
		DoNotIgnoreWhiteSpaces = 1
    }

	public enum CryptoMode
	{
		Encrypt = 0,
		Decrypt = 1
	}
}
