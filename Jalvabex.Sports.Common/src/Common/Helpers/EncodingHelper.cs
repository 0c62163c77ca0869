/*
 * Supplies UTF-8 as the shared text encoding and re-decodes a string's bytes under another
 * encoding.
 */
using System.Text;

namespace Jalvabex.Sports.Common.Helpers
{
    public class EncodingHelper
    {
        public static Encoding CurrentEncoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// Encodes text with originalEncoding and decodes those bytes with targetEncoding.
        /// </summary>
        public static string ChangeEncoding(Encoding originalEncoding, Encoding targetEncoding, string text)
        {
            var bytes = originalEncoding.GetBytes(text);
            return targetEncoding.GetString(bytes, 0, bytes.Length);
        }
    }
}
