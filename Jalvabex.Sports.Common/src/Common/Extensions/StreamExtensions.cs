/*
 * Reads a whole stream into a string and writes a string into a stream, using the encoding from
 * EncodingHelper.CurrentEncoding for both directions.
 */
using Jalvabex.Sports.Common.Helpers;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Common.Extensions
{
    public static class StreamExtensions
    {
        public static async Task<string> ReadStringAsync(this Stream stream)
        {
            var contentBytes = new Byte[stream.Length];
            int count = 0, read;
            // The buffer is sized by stream.Length, so the stream must support Length. The loop
            // stops when the buffer is full or ReadAsync returns 0, and only the count bytes
            // actually read are decoded.
            while (count < contentBytes.Length && (read = await stream.ReadAsync(contentBytes, count, contentBytes.Length - count)) > 0)
            {
                count += read;
            }
            return EncodingHelper.CurrentEncoding.GetString(contentBytes, 0, count);
        }

        public static async Task WriteStringAsync(this Stream stream,string text)
        {
            var contentBytes = EncodingHelper.CurrentEncoding.GetBytes(text);
            await stream.WriteAsync(contentBytes, 0, contentBytes.Length);
        }
    }
}
