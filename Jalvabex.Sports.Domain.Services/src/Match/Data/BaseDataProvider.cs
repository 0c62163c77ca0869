/*
 * Defines the provider hierarchy for match data lists. Each provider's Load returns MatchDataModel
 * items. Match-scoped providers are given a MatchInfoModel through Init, event-scoped ones an
 * event id. Each provider instance creates its own data service.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public abstract class BaseDataProvider
    {
        public abstract Task<List<MatchDataModel>> Load();
    }

    public abstract class MatchDataProvider : BaseDataProvider
    {
        protected MatchInfoModel matchInfo;

        /// <summary>
        /// Init must run before Load, because subclasses read matchInfo inside Load.
        /// </summary>
        public void Init(MatchInfoModel model)
        {
            matchInfo = model;
        }

        protected MatchDataServices service = new MatchDataServices();
    }

    public abstract class EventDataProvider : BaseDataProvider
    {
        protected string EventId;

        public void Init(string id)
        { 
            EventId = id;
        }

        protected EventDataServices service = new EventDataServices();
    }
}
