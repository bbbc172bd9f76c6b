// Stand-in for an outside RSA licence-key library that no package registry serves: the members the
// project calls. It always refuses: no licence file and no licence key is ever accepted, so every
// start is in Trial mode. It makes no keys, and no instance of EncryptedLicense can exist.
using System;
using System.Security.Cryptography;
using System.Text;

namespace FENRERA.Licensing
{
	public sealed class EncryptedLicense
	{
		// Characters of computer keys and checksums: upper-case letters and digits without 0/O and 1/I.
		private const string Alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

		private EncryptedLicense() { }

		/// <summary>The product information a licence carries.</summary>
		public string ProductInfo { get; private set; }

		/// <summary>The key the licence was read from.</summary>
		public string LicenseKey { get; private set; }

		/// <summary>An 8-character key for this computer, derived from its name.</summary>
		public static string GetComputerKey()
		{
			return Checksum(Environment.MachineName.ToUpperInvariant(), 8);
		}

		/// <summary>A checksum of the text, length characters (0-32) from its SHA-256 hash.</summary>
		public static string Checksum(string text, int length)
		{
			if (length < 0 || length > 32) throw new ArgumentOutOfRangeException("length");
			byte[] hash;
			using (SHA256 sha = SHA256.Create()) hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
			StringBuilder result = new StringBuilder(length);
			for (int i = 0; i < length; i++) result.Append(Alphabet[hash[i] % Alphabet.Length]);
			return result.ToString();
		}
	}

	public class EncryptedLicenseProvider
	{
		/// <summary>Takes the RSA key and signatures of the licences; unused, since none is ever accepted.</summary>
		public static void SetParameters(string licenseParameters)
		{
			if (licenseParameters == null) throw new ArgumentNullException("licenseParameters");
		}

		/// <summary>The licence in the file: always null (refused).</summary>
		public EncryptedLicense GetLicense(string licenseFile)
		{
			return null;
		}

		/// <summary>The licence of the key: always null (refused).</summary>
		public EncryptedLicense ValidateLicenseKey(string licenseKey)
		{
			return null;
		}
	}
}
