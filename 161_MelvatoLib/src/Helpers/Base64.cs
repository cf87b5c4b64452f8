/*
 * Encodes and decodes base64url without padding. '+' and '/' become '-' and '_', and trailing '='
 * signs are dropped on encode and restored on decode.
 */
using System;
using System.Runtime.CompilerServices;

namespace Melvato.Lib.Helpers
{
    public static class Base64
    {
        public static class NoPadding
        {
            public static string Base64UrlEncode(byte[] arg)
            {
                return Convert.ToBase64String(arg).Split('=')[0].Replace('+', '-').Replace('/', '_');
            }

            public static byte[] Base64UrlDecode(string arg)
            {
                string s = arg;
                s = s.Replace('-', '+');
                s = s.Replace('_', '/');
                // Rebuilds the padding from the length remainder, so a 6-character input gets "=="
                // to reach 8. A remainder of 1 cannot come from valid data and throws.
                switch (s.Length % 4)
                {
                    case 0:
                        break;
                    case 2:
                        s += "==";
                        goto case 0;
                    case 3:
                        s += "=";
                        goto case 0;
                    default:
                        throw new Exception("Illegal base64url string!");
                }

                return Convert.FromBase64String(s);
            }
        }
    }
}
