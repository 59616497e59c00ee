namespace Util.CryptoTools
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// AES for the program's own small files (Reviver's onlinearrangement.txt, the GUI's settings
    /// store): a key derived from a fixed secret, a fresh IV written before the cipher text, Base64.
    /// </summary>
    public class Crypto
    {
        private const string SharedSecret = "veltaLor.CryptoTools";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("o6806642kbM7c5");

        public string EncryptStringAes(string plainText)
        {
            using (var aes = CreateAes())
            using (var output = new MemoryStream())
            {
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                using (var writer = new StreamWriter(cryptoStream))
                {
                    writer.Write(plainText);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public string DecryptStringAes(string cipherText)
        {
            using (var aes = CreateAes())
            using (var input = new MemoryStream(Convert.FromBase64String(cipherText)))
            {
                var iv = new byte[aes.BlockSize / 8];
                if (input.Read(iv, 0, iv.Length) != iv.Length)
                    throw new InvalidDataException("Cipher text too short");
                aes.IV = iv;
                using (var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cryptoStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var keyBytes = new Rfc2898DeriveBytes(SharedSecret, Salt))
            {
                aes.Key = keyBytes.GetBytes(aes.KeySize / 8);
            }
            aes.GenerateIV();
            return aes;
        }
    }
}
