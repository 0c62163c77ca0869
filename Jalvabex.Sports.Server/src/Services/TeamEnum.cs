namespace Jalvabex.Sports.Server.Services
{
    public enum TeamEnum
    {
        /// <summary>
        /// The vote goes out as "host" or "visit" (MatchRestServices.VoteTeam); the other names
        /// are aliases of those two.
        /// </summary>
        host,
        visit,
        Team0 = host,
        Team1 = visit,
        one = host,
        two = visit
    }
}
