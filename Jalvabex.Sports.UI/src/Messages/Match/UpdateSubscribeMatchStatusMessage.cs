namespace Jalvabex.Sports.UI.Messages.Match
{
    /// <summary>
    /// A match was followed or unfollowed.
    /// </summary>
    public class UpdateSubscribeMatchStatusMessage
    {
        public string MatchId { get; set; }

        public bool IsSubscribe { get; set; }
    }
}
