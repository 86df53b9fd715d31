/*
 * Encrypts, decrypts and hashes strings through shared static state. A caller sets
 * EncryptionAlgorithm, Encoding and Key, calls EncryptString, DecryptString or GenerateHash, and
 * then reads the result from Content. A call returns false, leaving Content unchanged, when the
 * chosen algorithm does not fit that operation. Symmetric ciphers and RSA both go through Crypt,
 * and encoded output goes through Encode.
 */
using System;
using System.Security.Cryptography;
using Text = System.Text.Encoding;

namespace BriroNia
{
    public static class RSTENCRYPT
    {
        public enum Algorithm
        {
            SHA1 = 0, SHA256 = 1, SHA384 = 2, Rijndael = 3, TripleDES = 4, RSA = 5, RC2 = 6, DES = 7, MD5 = 9, RNG = 10, SHA512 = 12
        }
        public enum EncodingType
        {
            HEX = 0, BASE_64 = 1
        }
        public static Algorithm EncryptionAlgorithm { get; set; }
        public static EncodingType Encoding { get; set; }
        public static string Key { get; set; }
        /// <summary>
        /// DecryptString reads its ciphertext from here, and every successful call overwrites it,
        /// so it must be set before decrypting.
        /// </summary>
        public static string Content { get; set; }

        public static bool EncryptString(string text)
        {
            return Crypt(text, true);
        }
        public static bool DecryptString()
        {
            return Crypt(Content, false);
        }
        private static bool Crypt(string text, bool encrypt)
        {
            using SymmetricAlgorithm cipher = EncryptionAlgorithm switch
            {
                Algorithm.Rijndael => Aes.Create(),
                Algorithm.TripleDES => TripleDES.Create(),
                Algorithm.RC2 => RC2.Create(),
                Algorithm.DES => DES.Create(),
                _ => null
            };
            // RSA has no symmetric cipher, so a null cipher is a failure only for the other
            // choices, such as any hash algorithm.
            if (cipher == null && EncryptionAlgorithm != Algorithm.RSA)
            {
                return false;
            }
            // Plain text is read as UTF-8, while ciphertext is decoded from hex or Base64
            // according to Encoding.
            byte[] input = encrypt ? Text.UTF8.GetBytes(text) : Encoding == EncodingType.HEX ? Convert.FromHexString(text) : Convert.FromBase64String(text);
            byte[] result;
            if (cipher == null)
            {
                using RSA rsa = RSA.Create();
                // Key must hold RSA key XML here, and decrypting needs the private parameters in
                // it.
                rsa.FromXmlString(Key);
                result = encrypt ? rsa.Encrypt(input, RSAEncryptionPadding.OaepSHA1) : rsa.Decrypt(input, RSAEncryptionPadding.OaepSHA1);
            }
            else
            {
                int keyLength = cipher.KeySize / 8;
                // Both key and IV come from Key. For Aes, with 256-bit keys and 128-bit blocks,
                // that is 32 + 16 = 48 bytes, split at 32.
                byte[] derived = Rfc2898DeriveBytes.Pbkdf2(Key, Text.UTF8.GetBytes("BriroNia"), 1000, HashAlgorithmName.SHA256, keyLength + cipher.BlockSize / 8);
                cipher.Key = derived[..keyLength];
                result = encrypt ? cipher.EncryptCbc(input, derived[keyLength..]) : cipher.DecryptCbc(input, derived[keyLength..]);
            }
            // Encryption output is encoded as text, while decryption output is read back as UTF-8.
            Content = encrypt ? Encode(result) : Text.UTF8.GetString(result);
            return true;
        }
        public static bool GenerateHash(string text)
        {
            byte[] data = Text.UTF8.GetBytes(text);
            byte[] result = EncryptionAlgorithm switch
            {
                Algorithm.SHA1 => SHA1.HashData(data),
                Algorithm.SHA256 => SHA256.HashData(data),
                Algorithm.SHA384 => SHA384.HashData(data),
                Algorithm.SHA512 => SHA512.HashData(data),
                Algorithm.MD5 => MD5.HashData(data),
                Algorithm.RNG => RandomNumberGenerator.GetBytes(data.Length),
                _ => null
            };
            if (result == null)
            {
                return false;
            }
            Content = Encode(result);
            return true;
        }
        private static string Encode(byte[] bytes)
        {
            return Encoding == EncodingType.HEX ? Convert.ToHexString(bytes) : Convert.ToBase64String(bytes);
        }
    }
}
