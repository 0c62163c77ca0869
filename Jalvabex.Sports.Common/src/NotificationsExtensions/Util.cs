namespace NotificationsExtensions
{
    internal static class Util
    {
        /// <summary>
        /// Escapes a value for an XML attribute or text node of the notification content.
        /// </summary>
        public static string HttpEncode(string value)
        {
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }
    }
}
