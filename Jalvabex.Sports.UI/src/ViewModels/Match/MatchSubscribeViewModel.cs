using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.UI.Messages.Match;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// Follows or unfollows a match, and tells the lists that show it.
    /// </summary>
    public class MatchSubscribeViewModel
    {
        private MatchSubscribeServices services = new MatchSubscribeServices();

        public async Task AddOrCancel(MatchInfoModel model)
        {
            await services.SubscribeAddOrCancelMatch(model);
            // The stored list decides, so the flag follows what was saved.
            services.SetMatchSubscribeStatus(await services.LoadStorageMatch(), model);
            Messenger.Default.Send(new UpdateSubscribeMatchStatusMessage() { MatchId = model.Id, IsSubscribe = model.IsSubscribe });
        }
    }
}
