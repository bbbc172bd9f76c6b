/*
 * Turns a trimmed, uppercased full name into a short letter code and checks such a code against a
 * name. Encrypt hashes the name into a seven-digit checksum, multiplies it by 49, and maps each
 * decimal digit to a character of one of four ten-character tables; the last character of the name
 * picks the table. Decrypt maps the characters back to digits with the same table, then accepts
 * the code only if the number divides by 49 and the quotient equals the checksum. CheckSum gives a
 * six-digit variant of the checksum.
 */
using System;

namespace RegistrationBLL
{
  public class UserNameEncoding
  {
    private const int _numberOfLicenceLimit = 10000;
    private const long _multiplier = 49;
    private const int _checksumLength = 7;

    public static String Encrypt(String firstName, String middleInitial, String lastName)
    {
      String name = FormatName(firstName, middleInitial, lastName);

      // Worked example: a checksum of "0001234" becomes 1234, and 1234 × 49 = 60466, which is
      // encoded as the table characters at indexes 6, 0, 4, 6 and 6.
      long checksum = Convert.ToInt64(Checksum(name, _checksumLength));
      long code = checksum * _multiplier;
      String cipher = GetCipherCode(name);

      String encryptedValue = EncodeWithCipher(code, cipher);
      return encryptedValue;
    }

    private static String FormatName(String firstName, String middleInitial, String lastName)
    {
      String name = String.Format("{0}{1}{2}", (firstName ?? "").Trim().ToUpper(), (middleInitial ?? "").Trim().ToUpper(), (lastName ?? "").Trim().ToUpper());
      return name;
    }

    public static bool Decrypt(String firstName, String middleInitial, String lastName, String encryptedValue)
    {
      String name = FormatName(firstName, middleInitial, lastName);

      String cipher = GetCipherCode(name);
      long code = DecodeWithCipher(encryptedValue, cipher);
      if (code == -1)
        return false;

      long checksum = Convert.ToInt64(Checksum(name, _checksumLength));
      if ((code % _multiplier) != 0)
        return false;
      code = code / _multiplier;

      if (code != checksum)
        return false;

      return true;
    }

    private static String GetCipherCode(String value)
    {
      // When all three name parts are null or blank, the formatted name is empty, so indexing its
      // last character throws.
      char b = value[value.Length - 1];
      int reminder = Convert.ToInt32(b) % 4;
      if (reminder == 0)
        return "P7HR53BNKQ";
      if (reminder == 1)
        return "IQLV4GAXBE";
      if (reminder == 2)
        return "MW4LJEP92R";
      else
        return "X7WKTZ8ESU";
    }

    private static long DecodeWithCipher(String code, String cipher)
    {
      string number = "";

      foreach (char c in code)
      {
        int index = cipher.IndexOf(c);
        if (index == -1)
          return -1;
        else
          number += index.ToString();
      }
      if (number.Length == 0)
        return -1;

      // Leading zero digits disappear here. This matches Encrypt, because the text form of a long
      // never starts with a zero unless the value is 0.
      return Convert.ToInt64(number);
    }

    private static String EncodeWithCipher(long value, String cipher)
    {
      string code = "";
      foreach (char c in value.ToString())
      {
        code += cipher[Convert.ToInt32(c.ToString())];
      }
      return code;
    }

    public static string CheckSum(string firstName, string middleInitial, string lastName)
    {
      String name = FormatName(firstName, middleInitial, lastName);
      return Checksum(name, _checksumLength-1);
    }

    private static String Checksum(String input, int digits)
    {
      int h = input == null ? 0 : HashString(input);
      // Keeps the low digits of the hash. With 7 digits the modulus is 10,000,000, Abs makes a
      // negative remainder positive, and the zero-padded format keeps the text a fixed width.
      h = Math.Abs(h % Convert.ToInt32(Math.Pow(10, digits)));

      string format = "";
      for (int i = 0; i < digits; i++)
        format += "0";

      return h.ToString(format);
    }

    private static int HashString(String szStr)
    {
      int h = 5381;
      // djb2-style mixing: each step computes h*33 and XORs in the character code. Overflow wraps
      // silently in the default unchecked context.
      foreach (int ch in szStr)
        h = ((h << 5) + h) ^  ch;
      return h;
    }
  }
}
