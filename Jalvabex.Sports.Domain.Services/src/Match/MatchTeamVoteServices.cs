/*
 * Wraps the match REST service for team voting: it reads a match's host and visit vote counts as a
 * pair of doubles and forwards a vote for one team.
 */
using Jalvabex.Sports.Server.DTO.Match.Vote;
using Jalvabex.Sports.Server.Services.Match;
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Services;

namespace Jalvabex.Sports.Domain.Services.Match
{
	public class MatchTeamVoteServices
    {
        IMatchRestServices Rest = Ioc<IMatchRestServices>.Create();

        public async Task<Tuple<double, double>> LoadTeamVote(string matchId)
        {
            // A null or empty id returns (0, 0) without calling the server; a reply without Data
            // also gives (0, 0).
            if (string.IsNullOrEmpty(matchId))
            {
                return new Tuple<double, double>(0, 0);
            }

            TeamVoteResultDTO result = await Rest.LoadTeamVote(matchId);
            if (result.Data != null)
            {
                return new Tuple<double, double>(Convert.ToDouble(result.Data.Host), Convert.ToDouble(result.Data.Visit));
            }
            else
            {
                return new Tuple<double, double>(0, 0);
            }
        }

        public async Task VoteTeam(string matchId, TeamEnum team)
        {
            await Rest.VoteTeam(matchId, team);
        }
    }
}
