// Stand-in for Windows.Security.Cryptography.Core in the net10.0 build: symmetric encryption
// handed on to System.Security.Cryptography. Only AES-ECB, the algorithm the parts open.
using System;
using System.Security.Cryptography;
using Windows.Storage.Streams;

namespace Windows.Security.Cryptography.Core
{
    public static class SymmetricAlgorithmNames
    {
        public static string AesEcb
        {
            get { return "AES_ECB"; }
        }
    }

    public sealed class SymmetricKeyAlgorithmProvider
    {
        SymmetricKeyAlgorithmProvider()
        {
        }

        public static SymmetricKeyAlgorithmProvider OpenAlgorithm(string algorithm)
        {
            // Any name other than AES_ECB throws ArgumentException in this stub, unlike Windows,
            // whose provider also opens other names such as AES_CBC_PKCS7.
            if (algorithm != SymmetricAlgorithmNames.AesEcb)
            {
                throw new ArgumentException("Algorithm not supported here: " + algorithm);
            }
            return new SymmetricKeyAlgorithmProvider();
        }

        public CryptographicKey CreateSymmetricKey(IBuffer keyMaterial)
        {
            var aes = Aes.Create();
            aes.Key = ByteBuffer.Of(keyMaterial);
            return new CryptographicKey(aes);
        }
    }

    public sealed class CryptographicKey
    {
        internal CryptographicKey(Aes aes)
        {
            Aes = aes;
        }

        internal Aes Aes { get; }
    }

    public static class CryptographicEngine
    {
        /// <summary>
        /// ECB takes no IV; without padding, data must be whole blocks.
        /// </summary>
        public static IBuffer Encrypt(CryptographicKey key, IBuffer data, IBuffer iv)
        {
            using (var writer = new DataWriter())
            {
                writer.WriteBytes(key.Aes.EncryptEcb(ByteBuffer.Of(data), PaddingMode.None));
                return writer.DetachBuffer();
            }
        }
    }
}
