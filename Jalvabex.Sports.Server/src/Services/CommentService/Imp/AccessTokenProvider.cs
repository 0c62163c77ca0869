/*
 * Produces an access token by AES-encrypting the UTF-8 bytes of the given content with a key taken
 * from the UTF-8 bytes of a constant password, then writing the ciphertext as uppercase
 * hexadecimal. GetAccessToken is the entry point and passes straight to the private encoder.
 */
using System.Text;
using Windows.Storage.Streams;
using Jalvabex.Sports.Common.Crytography;

namespace Jalvabex.Sports.Server.Services.CommentService.Imp
{
    class AccessTokenProvider
    {
        const string password = "YOUR_ENCRYPTION_KEY";
        /// <summary>
        /// A null content makes Encoding.UTF8.GetBytes throw ArgumentNullException inside the
        /// encoder.
        /// </summary>
        public string GetAccessToken(string content)
        {
            return GetEncodeTokenNet(content);
        }

        /// <summary>
        /// 加密,返回16进制字符串
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private string GetEncodeTokenNet(string content= "YOUR_ACCESS_TOKEN")
        {
            byte[] key = Encoding.UTF8.GetBytes(password);          
            byte[] byteData = Encoding.UTF8.GetBytes(content);
            byte[] data = AESHelper.Encrypt(byteData, key);
            return byteToHexStr(data);
        }

        private static byte[] BufferToBytes(IBuffer buf)
        {
            using (var ms = DataReader.FromBuffer(buf))
            {
                var bytes = new byte[buf.Capacity];
                ms.ReadBytes(bytes);
                return bytes;
            }
        }

        private static IBuffer BytesToBuffer(byte[] bytes)
        {
            using (var ms = new DataWriter())
            {
                ms.WriteBytes(bytes);
                // DetachBuffer hands out the written bytes before the writer is disposed by the
                // using block.
                return ms.DetachBuffer();
            }
        }
        /// <summary>
        /// Each byte becomes two uppercase hex digits through X2, so 0x0A gives 0A and the output
        /// is twice the input length; a null array yields an empty string.
        /// </summary>
        public string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }
    }
}
