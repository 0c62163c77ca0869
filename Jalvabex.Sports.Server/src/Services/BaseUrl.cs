/*
 * Holds fixed base addresses for the site, API and comment hosts as private static strings,
 * exposed through read-only static properties.
 */
namespace Jalvabex.Sports.Server.Services
{
    public class BaseUrl
    {
        static string site = "http://platform.newsportal.example/";
        static string apiUrl = "http://api.slide.newsportal.example/";
        static string commentUrl = "http://comment5.newsportal.example/";
        public static string Site { get { return site; } }
        public static string ApiUrl { get { return apiUrl; } }
        public static string CommentUrl { get { return commentUrl; } }
    }
}
