using System;

namespace BriroNia
{
    public class SirelemeClass
    {
        /// <summary>
        /// Encrypts tex by setting the algorithm, encoding and key on RSTENCRYPT, then reading the
        /// result from its Content. It returns "err" when EncryptString reports failure and an
        /// empty string when anything throws, so callers must check for both.
        /// </summary>
        public static string Sifrele(string tex, string key, Algorithm Algorithm_, EncodingType EncodingType_)
        {
            try
            {
                String strEncryptedText = string.Empty;
                // The cast maps by number, not by name, so RSTENCRYPT.Algorithm needs the same
                // numbers as Algorithm below; for example, MD5 passes as 9.
                RSTENCRYPT.EncryptionAlgorithm = (RSTENCRYPT.Algorithm)Algorithm_;
                RSTENCRYPT.Encoding = (RSTENCRYPT.EncodingType)EncodingType_;
                RSTENCRYPT.Key = key;

                if (RSTENCRYPT.EncryptString(tex))
                {
                    strEncryptedText = RSTENCRYPT.Content;
                    return strEncryptedText;
                }
                else
                {
                    return "err";

                }

            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Unlike Sifrele, the input goes in through Content, and the plaintext comes back through
        /// that same property.
        /// </summary>
        public static string Sifrecoz(string tex, string key, Algorithm Algorithm_, EncodingType EncodingType_)
        {
            try
            {
                String strDecryptedText = string.Empty;
                RSTENCRYPT.EncryptionAlgorithm = (RSTENCRYPT.Algorithm)Algorithm_;

                RSTENCRYPT.Encoding = (RSTENCRYPT.EncodingType)EncodingType_;

                RSTENCRYPT.Key = key;

                // This must be set before DecryptString, which takes no argument.
                RSTENCRYPT.Content = tex;

                if (RSTENCRYPT.DecryptString())
                {

                    strDecryptedText = RSTENCRYPT.Content;
                    return strDecryptedText;
                }
                else
                    return "err";

            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// This follows the same steps as Sifrele but calls GenerateHash, still passing the key.
        /// </summary>
        public static string GenerateHash(string tex, string key, Algorithm Algorithm_, EncodingType EncodingType_)
        {
            try
            {
                String strHashedText = string.Empty;
                RSTENCRYPT.EncryptionAlgorithm = (RSTENCRYPT.Algorithm)Algorithm_;
                RSTENCRYPT.Encoding = (RSTENCRYPT.EncodingType)EncodingType_;
                RSTENCRYPT.Key = key;

                if (RSTENCRYPT.GenerateHash(tex))
                {
                    strHashedText = RSTENCRYPT.Content;
                    return strHashedText;
                }
                else
                {
                    return "err";
                }

            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// The gaps at 8 and 11 matter because values pass by number, so renumbering changes what
        /// RSTENCRYPT receives.
        /// </summary>
        public enum Algorithm
        {
            SHA1 = 0, SHA256 = 1, SHA384 = 2, Rijndael = 3, TripleDES = 4, RSA = 5, RC2 = 6, DES = 7, MD5 = 9, RNG = 10, SHA512 = 12
        }
        public enum EncodingType
        {
            /// <summary>
            /// This is also cast by value, to RSTENCRYPT.EncodingType.
            /// </summary>
            HEX = 0, BASE_64 = 1
        }
    }
}
