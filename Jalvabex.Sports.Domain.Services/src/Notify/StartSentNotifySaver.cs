/*
 * Records and looks up which matches have already had their start notification. It keeps the match
 * ids in the StartNotifiedMatches list of the stored NotifyConfig setting.
 */
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Services.Settings;
using Jalvabex.Sports.Storage.Common;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Notify
{
    class StartSentNotifySaver : SentNotifySaver
    {
        public async override Task SentSave(NotifyModel notifyModel)
        {
            // Reads the whole config, appends the id and writes it all back. The id is added
            // without a duplicate check, because CheckIsSent only tests membership.
            NotifyConfig config = await StorageProvider.Setting<NotifyConfig>().Get();
            config.StartNotifiedMatches.Add(notifyModel.Match.Id);
            await StorageProvider.Setting<NotifyConfig>().Set(config);
        }

        public async override Task<bool> CheckIsSent(NotifyModel notifyModel)
        {
            NotifyConfig config = await StorageProvider.Setting<NotifyConfig>().Get();
            return config.StartNotifiedMatches.Contains(notifyModel.Match.Id);
        }
    }
}
