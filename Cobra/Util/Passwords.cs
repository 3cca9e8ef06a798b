namespace Cobra.Util
{
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>Random passwords.</summary>
    public static class Passwords
    {
        private const string DefaultChars = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        /// <summary>A password of the given length, each character drawn at random from chars.</summary>
        public static string Generate(int length, string chars = DefaultChars)
        {
            StringBuilder builder = new StringBuilder(length);
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                while (builder.Length < length)
                {
                    random.GetBytes(buffer);
                    uint value = System.BitConverter.ToUInt32(buffer, 0);
                    // Values from the incomplete last block would favour the first characters.
                    if (value >= uint.MaxValue - uint.MaxValue % (uint)chars.Length)
                        continue;
                    builder.Append(chars[(int)(value % (uint)chars.Length)]);
                }
            }
            return builder.ToString();
        }
    }
}
