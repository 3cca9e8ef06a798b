using System;
using Lorlalia.Util;

namespace UtilExample
{
    /// <summary>
    /// Lorlalia.Util's TripleDESCryptoService as a caller uses it to keep a password in a settings
    /// file: encrypts the text given on the command line with the key given, and decrypts it again.
    /// Usage: UtilExample TEXT [KEY]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: UtilExample TEXT [KEY]");
                return 2;
            }
            string key = args.Length > 1 ? args[1] : "example-key";
            string stored = TripleDESCryptoService.EncryptString(args[0], key);
            string readBack = TripleDESCryptoService.DecryptString(stored, key);
            Console.WriteLine("stored:    " + stored);
            Console.WriteLine("read back: " + readBack);
            return readBack == args[0] ? 0 : 1;
        }
    }
}
