/*
 * Shared static values: a fixed page size of 10 and a token that starts as null.
 */
namespace Jalvabex.Sports.Domain.Common
{
    public class CustomCache
    {
        /// <summary>
        /// 页面大小
        /// </summary>
        public const int PageSize = 10;

        public static string TOKEN = null;

        public CustomCache()
        {
        }
    }
}
