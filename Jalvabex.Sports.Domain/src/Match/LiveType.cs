/*
 * Names how a match is covered live: Video is 0, then Pic is 1 and Text is 2.
 */
namespace Jalvabex.Sports.Domain.Match
{
    public enum LiveType
    {
        Video = 0,
        Pic,
        Text,
    }
}
