/*
 * Provides string and file helpers for AES-256 in CBC mode, Base64 and MD5. The AES pair shares
 * one scheme: the password's UTF-8 bytes, cut or zero-filled to 32 bytes, form the key, and the
 * same IV is used on every call. Plaintext is padded with zero bytes to a 16-byte multiple, so
 * decryption strips trailing zeros. The file methods wrap the string methods and read and write
 * text, so an encrypted file holds the Base64 ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WelsaTro
{
    class TGMTcrypto
    {
        private const int AES_BLOCK_SIZE = 16; // AES block size in bytes

        // Normalize the key to 32 bytes for AES-256
        private static byte[] NormalizeKey(string password)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(password);
            // Resize truncates a longer password and appends zero bytes to a shorter one: "abc"
            // gives its 3 bytes followed by 29 zeros. Only the first 32 UTF-8 bytes count, so
            // passwords that differ only after that give the same key.
            Array.Resize(ref keyBytes, 32); // AES-256 requires a 32-byte key
            return keyBytes;
        }

        // Zero padding for the data
        private static byte[] ZeroPad(byte[] data)
        {
            // Rounds up to the next multiple of 16: 20 bytes gives (20 + 15) / 16 = 2 blocks,
            // which is 32 bytes. Exactly 16 stays 16, with no extra block, and an empty input
            // stays empty.
            int paddedLength = ((data.Length + AES_BLOCK_SIZE - 1) / AES_BLOCK_SIZE) * AES_BLOCK_SIZE;
            byte[] paddedData = new byte[paddedLength];
            Array.Copy(data, paddedData, data.Length);
            return paddedData;
        }

        // Encrypt a string using AES
        public static string EncryptStringAES(string plainText, string password)
        {
            // Normalize key and data
            byte[] key = NormalizeKey(password);
            byte[] iv = new byte[AES_BLOCK_SIZE]; // Zero IV
            byte[] plainBytes = ZeroPad(Encoding.UTF8.GetBytes(plainText));

            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None; // No padding in PyCryptodome ZeroPad
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Key = key;
                aes.IV = iv;

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    // With no padding mode, the input must be a whole number of blocks, which
                    // ZeroPad guarantees.
                    byte[] encryptedBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                    return Convert.ToBase64String(encryptedBytes);
                }
            }
        }

        // Decrypt a string using AES
        public static string DecryptStringAES(string input, string password)
        {
            // The input must be Base64 covering whole 16-byte blocks. Otherwise FromBase64String
            // or TransformFinalBlock throws, and nothing here catches it.
            byte[] cipherBytes = Convert.FromBase64String(input);

            // Normalize key
            byte[] key = NormalizeKey(password);
            byte[] iv = new byte[AES_BLOCK_SIZE]; // Zero IV

            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None; // No padding in PyCryptodome ZeroPad
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Key = key;
                aes.IV = iv;

                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] decryptedBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);

                    // Remove zero padding
                    int unpaddedLength = decryptedBytes.Length;
                    // Every trailing zero byte is dropped, so a round trip keeps the text
                    // unchanged only when it does not itself end in NUL characters.
                    while (unpaddedLength > 0 && decryptedBytes[unpaddedLength - 1] == 0)
                    {
                        unpaddedLength--;
                    }

                    return Encoding.UTF8.GetString(decryptedBytes, 0, unpaddedLength);
                }
            }
        }

        // Encrypt a file using AES
        public static void EncryptFileAES(string inputFile, string outputFile, string password)
        {
            // The output file holds the Base64 string, and DecryptFileAES reverses it with the
            // same password.
            string fileContent = File.ReadAllText(inputFile);
            string encryptedContent = EncryptStringAES(fileContent, password);
            File.WriteAllText(outputFile, encryptedContent);
        }

        // Decrypt a file using AES
        public static void DecryptFileAES(string inputFile, string outputFile, string password)
        {
            string encryptedContent = File.ReadAllText(inputFile);
            string decryptedContent = DecryptStringAES(encryptedContent, password);
            File.WriteAllText(outputFile, decryptedContent);
        }

        public static string EncodeBase64(string input)
        {
            // The text is encoded as UTF-8 before Base64, and DecodeBase64 below reverses both
            // steps.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
        }

        public static string DecodeBase64(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public static string HashMd5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                // ASCII encoding turns each non-ASCII character into '?', so inputs that differ
                // only in such characters hash the same. The 16 hash bytes become 32 uppercase hex
                // digits.
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Chuyển byte array thành chuỗi hex
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2")); // X2 = uppercase hex
                }
                return sb.ToString();
            }
        }
    }
}
