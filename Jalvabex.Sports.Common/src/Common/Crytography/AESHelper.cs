/*
 * Encrypts a byte array with AES in ECB mode through the WinRT cryptography API, converting
 * between byte arrays and IBuffer with DataWriter and DataReader.
 */
using System;
using Windows.Security.Cryptography.Core;
using Windows.Storage.Streams;

namespace Jalvabex.Sports.Common.Crytography
{
    /// <summary>
    /// Aes256加密
    /// </summary>
    public class AESHelper
    {
        /// <summary>
        /// 加密算法
        /// </summary>
        /// <param name="contentBytes">加密内容byte</param>
        /// <param name="keyBytes">加密的key的byte</param>
        /// <returns>加密的byte</returns>
        public static byte[] Encrypt(byte[] contentBytes, byte[] keyBytes)
        {
            //转换成IBuffer对象，为加密做准备
            IBuffer keyBuffer = BytesToBuffer(keyBytes);
            IBuffer contentBuffer = BytesToBuffer(contentBytes);

            //初始化密钥
            SymmetricKeyAlgorithmProvider provider = SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithmNames.AesEcb);
            // The key length picks the AES variant, so a 32-byte key gives AES-256; a length AES
            // does not accept makes key creation fail.
            CryptographicKey key = provider.CreateSymmetricKey(keyBuffer);

            // ECB takes no IV, hence null; AesEcb also adds no padding, so the content length must
            // be a multiple of 16 bytes.
            IBuffer resultBuffer = CryptographicEngine.Encrypt(key, contentBuffer, null);

            return BufferToBytes(resultBuffer);
        }

        /// <summary>
        /// Buff转Byte[]
        /// </summary>
        /// <param name="buf">Buffer对象</param>
        /// <returns>Byte[]数组</returns>
        private static byte[] BufferToBytes(IBuffer buf)
        {
            using (var dataReader = DataReader.FromBuffer(buf))
            {
                // The output array is sized from the buffer's Capacity and filled by a single
                // ReadBytes call.
                var data = new byte[buf.Capacity];
                dataReader.ReadBytes(data);
                return data;
            }
        }

        /// <summary>
        /// Byte[]转Buffer
        /// </summary>
        /// <param name="bytes">Byte[]数组</param>
        /// <returns>Buffer对象</returns>
        private static IBuffer BytesToBuffer(byte[] bytes)
        {
            using (DataWriter dataWriter = new DataWriter())
            {
                dataWriter.WriteBytes(bytes);
                return dataWriter.DetachBuffer();
            }
        }
    }
}
