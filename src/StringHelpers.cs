/*
 * Gives a lowercase hex SHA-1 digest of a string, and an extension method that upper-cases a
 * string's first character.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RentaZa
{
	public class CryptUtility
	{
		public static string ComputeHash(string val)
		{
			// ASCII encoding turns each non-ASCII character into '?', so such strings can share a
			// hash.
			byte[] inputBytes = Encoding.ASCII.GetBytes(val);

			SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();

			byte[] hash = cryptoTransformSHA1.ComputeHash(inputBytes);

			return ByteArrayToString(hash);
		}

		public static string ByteArrayToString(byte[] ba)
		{
			StringBuilder hex = new StringBuilder(ba.Length * 2);
			foreach (byte b in ba)
				hex.AppendFormat("{0:x2}", b);
			return hex.ToString();
		}
	}

  public static class StringExtension 
  {
    public static string FirstCharToUpper(this string input)
    {
        // Null or empty input throws ArgumentException.
        if (String.IsNullOrEmpty(input))
            throw new ArgumentException("ARGH!");
        var first = input.First();
            return first.ToString().ToUpper() + input.Substring(1);
    }
  }
}
