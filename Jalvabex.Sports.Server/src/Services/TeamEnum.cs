namespace Jalvabex.Sports.Server.Services
{
    public enum TeamEnum
    {
        /// <summary>
        /// The vote goes out as "host" or "visit" (MatchRestServices.VoteTeam).
        /// </summary>
        host,
        visit
    }
}
