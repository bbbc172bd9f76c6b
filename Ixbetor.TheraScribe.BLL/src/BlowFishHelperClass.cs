using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace TS4Encryption
{
  /// <summary>
  /// Reads the passwords the previous version stored Blowfish-encrypted: 8-byte blocks (ECB)
  /// written as hexadecimal digits, the key being the bytes of the key text and the plain text
  /// padded with zero bytes to whole blocks.
  /// </summary>
  public class BlowFishHelperClass
  {
    static readonly Encoding Ansi = Encoding.GetEncoding("iso-8859-1");

    /// <summary>The plain text of cipherText; a null or empty cipher text gives "".</summary>
    public string get_DecryptString(string cipherText, string key)
    {
      if (string.IsNullOrEmpty(cipherText)) return "";
      if (cipherText.Length % 16 != 0) throw new FormatException("The encrypted text is not a whole number of Blowfish blocks.");
      byte[] data = new byte[cipherText.Length / 2];
      for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(cipherText.Substring(2 * i, 2), 16);
      BlowfishEngine engine = new BlowfishEngine();
      engine.Init(false, new KeyParameter(Ansi.GetBytes(key)));
      for (int offset = 0; offset < data.Length; offset += 8) engine.ProcessBlock(data, offset, data, offset);
      return Ansi.GetString(data).TrimEnd('\0');
    }
  }
}
