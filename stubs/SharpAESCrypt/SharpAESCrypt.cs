// Stand-in for the SharpAESCrypt library, which the package registry here does not serve.
// It holds only the members that CryptIt calls and writes a real file in the AES Crypt
// file format, version 2.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SharpAESCrypt
{
    public class SharpAESCrypt
    {
        public static bool Extension_InsertPlaceholder;
        public static bool Extension_InsertCreateByIdentifier;
        public static bool Extension_InsertTimeStamp;

        public static void Encrypt(string password, string inputFile, string outputFile)
        {
            // Reads the whole input into memory before writing anything; the real library's file
            // overload streams the input through instead, so memory use here grows with file size.
            byte[] data = File.ReadAllBytes(inputFile);
            byte[] iv = Random(16), dataIv = Random(16), dataKey = Random(32);

            // The password key: the IV zero-padded to 32 bytes, hashed 8192 times with the password.
            byte[] key = new byte[32];
            byte[] passwordBytes = Encoding.Unicode.GetBytes(password);
            Array.Copy(iv, key, iv.Length);
            using (SHA256 sha = SHA256.Create())
            {
                for (int i = 0; i < 8192; i++)
                {
                    sha.TransformBlock(key, 0, key.Length, null, 0);
                    sha.TransformFinalBlock(passwordBytes, 0, passwordBytes.Length);
                    key = sha.Hash;
                }
            }

            using (FileStream output = new FileStream(outputFile, FileMode.Create))
            {
                output.Write(new byte[] { (byte)'A', (byte)'E', (byte)'S', 2, 0 }, 0, 5);
                DateTime now = DateTime.Now;
                if (Extension_InsertCreateByIdentifier) { WriteExtension(output, Encoding.UTF8.GetBytes("CREATED_BY\0SharpAESCrypt")); }
                if (Extension_InsertTimeStamp)
                {
                    WriteExtension(output, Encoding.UTF8.GetBytes("CREATED_DATE\0" + now.ToString("yyyy-MM-dd")));
                    WriteExtension(output, Encoding.UTF8.GetBytes("CREATED_TIME\0" + now.ToString("HH:mm:ss")));
                }
                if (Extension_InsertPlaceholder) { WriteExtension(output, new byte[128]); }
                WriteExtension(output, new byte[0]);

                output.Write(iv, 0, iv.Length);
                byte[] dataKeys = new byte[48];
                Array.Copy(dataIv, dataKeys, 16);
                Array.Copy(dataKey, 0, dataKeys, 16, 32);
                byte[] encryptedKeys = Cbc(key, iv, dataKeys);
                output.Write(encryptedKeys, 0, encryptedKeys.Length);
                WriteHmac(output, key, encryptedKeys);

                // Zero padding adds nothing when the length is a multiple of 16.
                byte[] encryptedData = Cbc(dataKey, dataIv, data);
                output.Write(encryptedData, 0, encryptedData.Length);
                output.WriteByte((byte)(data.Length % 16));
                WriteHmac(output, dataKey, encryptedData);
            }
        }

        static byte[] Random(int length)
        {
            byte[] bytes = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) { rng.GetBytes(bytes); }
            return bytes;
        }

        static byte[] Cbc(byte[] key, byte[] iv, byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.Zeros;
                using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
                {
                    return encryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        //A big-endian length, then the extension's bytes; a length of 0 ends the extensions
        static void WriteExtension(Stream output, byte[] extension)
        {
            output.WriteByte((byte)(extension.Length >> 8));
            output.WriteByte((byte)extension.Length);
            output.Write(extension, 0, extension.Length);
        }

        static void WriteHmac(Stream output, byte[] key, byte[] data)
        {
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                byte[] mac = hmac.ComputeHash(data);
                output.Write(mac, 0, mac.Length);
            }
        }
    }
}
