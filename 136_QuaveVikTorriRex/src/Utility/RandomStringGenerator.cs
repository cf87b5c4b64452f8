using System;
using System.Text;

namespace QuaveVik.TorriRex.Utility
{
    /// <summary>
    /// Random strings of upper-case letters and digits from a seeded generator.
    /// </summary>
    internal class RandomStringGenerator
    {
        private const string _characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private Random _random;

        public RandomStringGenerator(int seed)
        {
            _random = new Random(seed);
        }

        public string NextString(int length)
        {
            StringBuilder returnString = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                returnString.Append(_characters[_random.Next(_characters.Length)]);
            }
            return returnString.ToString();
        }
    }
}
