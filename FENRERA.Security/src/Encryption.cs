/*
 * Turns a string into Base64 TripleDES ciphertext under a text key, and back again. Both methods
 * derive the same key bytes by hashing the key's ASCII bytes with MD5, so a value decrypts only
 * with the identical key string.
 */
using System.Text;
using System.Security.Cryptography;

namespace FENRERA.Security
{
    public class Encryption
    {       
        public static string EncryptTripleDES(string Plaintext, string key)
        {
            TripleDESCryptoServiceProvider cp = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hasher = new MD5CryptoServiceProvider();

            // MD5 yields 16 bytes, which TripleDES takes as a two-part key; Encoding.ASCII turns
            // every non-ASCII key character into '?'.
            cp.Key = hasher.ComputeHash(Encoding.ASCII.GetBytes(key));
            // ECB uses no IV, so the Base64 text is the ciphertext alone. With the default PKCS7
            // padding, "abc" (3 bytes) fills one 8-byte block and comes out as 12 Base64
            // characters.
            cp.Mode = CipherMode.ECB;

            ICryptoTransform ct = cp.CreateEncryptor();
            byte[] arrayIn = Encoding.UTF8.GetBytes(Plaintext);
            byte[] arrayOut = ct.TransformFinalBlock(arrayIn, 0, arrayIn.Length);
            return System.Convert.ToBase64String(arrayOut);
        }

        public static string DecryptTripleDES(string base64Text, string key)
        {
            TripleDESCryptoServiceProvider cp = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hasher = new MD5CryptoServiceProvider();

            cp.Key = hasher.ComputeHash(Encoding.ASCII.GetBytes(key));
            cp.Mode = CipherMode.ECB;

            ICryptoTransform ct = cp.CreateDecryptor();
            // Text that is not valid Base64 throws FormatException here, before any decryption is
            // attempted.
            byte[] arrayIn = System.Convert.FromBase64String(base64Text);
            byte[] arrayOut = ct.TransformFinalBlock(arrayIn, 0, arrayIn.Length);
            return Encoding.UTF8.GetString(arrayOut);
        }
    }
}
