namespace Cobra.Util
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Salted password hashes: hash = Base64(SHA-256(salt bytes followed by the UTF-8 bytes of the
    /// password)), salt = Base64 of 16 random bytes. Base64 gives 44 characters for the hash and
    /// 24 for the salt. A login check verifies a password with <see cref="VerifyHashString"/>.
    /// </summary>
    public class SaltedHash
    {
        private const int SaltLength = 16;

        /// <summary>Hashes the text with a new random salt.</summary>
        public void GetHashAndSaltString(string data, out string hash, out string salt)
        {
            byte[] saltBytes = new byte[SaltLength];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(saltBytes);
            salt = Convert.ToBase64String(saltBytes);
            hash = ComputeHash(data, saltBytes);
        }

        /// <summary>True when the text hashed with the stored salt gives the stored hash.</summary>
        public bool VerifyHashString(string data, string hash, string salt)
        {
            if (data == null || string.IsNullOrEmpty(hash) || string.IsNullOrEmpty(salt))
                return false;
            return ComputeHash(data, Convert.FromBase64String(salt)) == hash;
        }

        private static string ComputeHash(string data, byte[] salt)
        {
            byte[] text = Encoding.UTF8.GetBytes(data ?? string.Empty);
            byte[] input = new byte[salt.Length + text.Length];
            Buffer.BlockCopy(salt, 0, input, 0, salt.Length);
            Buffer.BlockCopy(text, 0, input, salt.Length, text.Length);
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(input));
        }
    }
}
