/// <summary>
/// This class provides a method to compute a simple string hash.
/// </summary>
internal sealed class StringHasher
{
    internal static uint ComputeStringHash(string s)
    {
        uint hash = 0;

        // Null hashes to 0. An empty string returns the initial value unchanged.
        if (s != null)
        {
            hash = 2166136261; // uint32(Fowler-Noll-Vo initial hash value)

            for (int i = 0; i < s.Length; i++)
            {
                // This works on UTF-16 chars, and the uint product wraps modulo 2^32.
                hash = ((s[i] ^ hash) * 16777619); // 32-bit FNV prime value
            }
        }

        return hash;
    }
}
