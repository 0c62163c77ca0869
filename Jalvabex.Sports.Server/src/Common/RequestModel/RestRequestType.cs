/*
 * Separates the two HTTP verbs a request may use: GET and POST.
 */
namespace Jalvabex.Sports.Server.Common.RequestModel
{
    public enum RestRequestType
    {
        Get,
        Post
    }
}
