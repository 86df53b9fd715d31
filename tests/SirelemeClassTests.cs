/*
 * Tests SirelemeClass's static Sifrele, Sifrecoz and GenerateHash, which take a text, key,
 * algorithm and encoding and return strings. Theories check that each symmetric cipher round-trips
 * a short text, that RSA round-trips with a freshly generated key, and that hashes of "abc" match
 * fixed Base64 digests. The error test pins two failure results: "err" when the algorithm does not
 * fit the operation, and an empty string when decryption or the key fails.
 */
using System.Security.Cryptography;
using Xunit;
using static BriroNia.SirelemeClass;

namespace BriroNia.Tests
{
    public class SirelemeClassTests
    {
        [Theory]
        [InlineData(Algorithm.Rijndael, EncodingType.HEX)]
        [InlineData(Algorithm.TripleDES, EncodingType.BASE_64)]
        [InlineData(Algorithm.RC2, EncodingType.HEX)]
        [InlineData(Algorithm.DES, EncodingType.BASE_64)]
        public void CipherRoundTrip(Algorithm algorithm, EncodingType encoding)
        {
            string cipher = Sifrele("metin", "key", algorithm, encoding);
            Assert.NotEqual("metin", cipher);
            Assert.Equal("metin", Sifrecoz(cipher, "key", algorithm, encoding));
        }

        [Fact]
        public void RsaRoundTrip()
        {
            // ToXmlString(true) exports the private parameters too, so the same string can both
            // encrypt and decrypt.
            string key = RSA.Create().ToXmlString(true);
            string cipher = Sifrele("metin", key, Algorithm.RSA, EncodingType.BASE_64);
            Assert.Equal("metin", Sifrecoz(cipher, key, Algorithm.RSA, EncodingType.BASE_64));
        }

        [Theory]
        [InlineData(Algorithm.SHA1, "qZk+NkcGgWq6PiVxeFDCbJzQ2J0=")]
        [InlineData(Algorithm.SHA256, "ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=")]
        [InlineData(Algorithm.SHA384, "ywB1P0WjXou1oD1pmsZQBycsMqsO3tFjGotgWkP/W+2AhgcroefMI1i67KE0yCWn")]
        [InlineData(Algorithm.SHA512, "3a81oZNherrMQXNJriBBMRLm+k6JqX6iCp7u5ktV05ohkpkqJ0/BqDa6PCOj/uu9RU1EI2Q86A4qmslPpUyknw==")]
        [InlineData(Algorithm.MD5, "kAFQmDzST7DWlj99KOF/cg==")]
        public void KnownDigest(Algorithm algorithm, string digest)
        {
            Assert.Equal(digest, GenerateHash("abc", "", algorithm, EncodingType.BASE_64));
        }

        [Fact]
        public void RngGivesOneByteForEachByteOfText()
        {
            // "abc" is three UTF-8 bytes, so three random bytes give six hex characters.
            Assert.Equal(6, GenerateHash("abc", "", Algorithm.RNG, EncodingType.HEX).Length);
        }

        [Fact]
        public void Errors()
        {
            Assert.Equal("err", Sifrele("abc", "k", Algorithm.SHA256, EncodingType.HEX));
            Assert.Equal("err", Sifrecoz("zz", "k", Algorithm.MD5, EncodingType.HEX));
            Assert.Equal("err", GenerateHash("abc", "k", Algorithm.DES, EncodingType.HEX));
            // Decrypting with a key other than the one used to encrypt is expected to give an
            // empty string.
            Assert.Equal("", Sifrecoz(Sifrele("abc", "k", Algorithm.Rijndael, EncodingType.HEX), "wrong", Algorithm.Rijndael, EncodingType.HEX));
            Assert.Equal("", Sifrecoz("zz", "k", Algorithm.DES, EncodingType.HEX));
            Assert.Equal("", Sifrele("abc", "no RSA key", Algorithm.RSA, EncodingType.HEX));
        }
    }
}
