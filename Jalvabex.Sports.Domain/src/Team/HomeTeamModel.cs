/*
 * Holds one football team id and one basketball team id as public fields.
 */
using System;

namespace Jalvabex.Sports.Domain.Team
{
    public class HomeTeamModel
    {
        public String FootballTeamId;

        public String BasketballTeamId;
    }
}
