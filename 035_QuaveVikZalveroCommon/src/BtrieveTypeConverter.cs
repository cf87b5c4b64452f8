/*
 * Packs 32-bit and 16-bit integers into strings holding one char per byte, and unpacks such
 * strings back, using BitConverter and so the machine's byte order. A string of the wrong length
 * unpacks to 0 instead of raising an error.
 */
using System;
using System.Text;

namespace QuaveVik.Zalvero.Common
{
  public static class BtrieveTypeConverter
  {
    public static int GetBtrLong(string value)
    {
      var longArray = new Byte[4];

      // Any other length leaves the array all zero, so the method returns 0. Each char is cut to
      // its low byte.
      if (value.Length == 4)
      {
        for (int i = 0; i < 4; i++)
        {
          longArray[i] = (Byte)value[i];
        }
      }

      return BitConverter.ToInt32(longArray, 0);
    }

    public static short GetBtrInteger(string value)
    {
      var intArray = new Byte[2];

      if (value.Length == 2)
      {
        for (int i = 0; i < 2; i++)
        {
          intArray[i] = (Byte)value[i];
        }
      }

      return BitConverter.ToInt16(intArray, 0);
    }

    public static string PutBtrLong(int value)
    {
      // On a little-endian machine, 258 gives bytes 2,1,0,0, so the string holds chars 2, 1, 0 and
      // 0. GetBtrLong turns that string back into 258.
      byte[] bytes = BitConverter.GetBytes(value);
      var sb = new StringBuilder();
      sb.Append((char)bytes[0]);
      sb.Append((char)bytes[1]);
      sb.Append((char)bytes[2]);
      sb.Append((char)bytes[3]);
      return sb.ToString();
    }

    public static string PutBtrInteger(Int16 value)
    {
      byte[] bytes = BitConverter.GetBytes(value);
      var sb = new StringBuilder();
      sb.Append((char)bytes[0]);
      sb.Append((char)bytes[1]);
      return sb.ToString();
    }
  }
}
