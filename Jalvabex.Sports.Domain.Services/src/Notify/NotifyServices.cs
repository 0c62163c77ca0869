/*
 * Builds the batch of notifications to send now. It sets up the client and token, fetches the
 * followed matches and expands each into start and end candidates. It then drops candidates
 * already recorded as sent, and those their verifier rejects. The ones left are formatted in place
 * and marked sent before the list is returned, so a later run skips them.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers;
using Jalvabex.Sports.Domain.Services.Settings;
using Jalvabex.Sports.Server.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Notify
{
    public class NotifyServices
    {
        public async Task<IList<NotifyModel>> LoadNotifyModels()
        {
            ClientProvider.init();
            await new TokenProvider().Init();

            var matchSource = new SubscribeMatchProvider();
            SubscribeMatchListModel matchModel = await matchSource.GetFollowMatches();

            NotifyModelProvider notifyModelGenerator = new NotifyModelProvider();
            IList<NotifyModel> notifyModels = notifyModelGenerator.GenerateNotifyModel(matchModel);

            // Walks backwards so that RemoveAt does not shift the indexes still to be visited.
            for(int i = notifyModels.Count - 1; i >= 0; i--)
            {
                bool isSent = await NotifyAbstractFactory.CreateFactory(notifyModels[i]).CreateSentSaver().CheckIsSent(notifyModels[i]);
                if (isSent) notifyModels.RemoveAt(i);
            }

            // Runs after the sent filter, so verifiers only see candidates that have not been
            // sent.
            for(int i = notifyModels.Count - 1; i >= 0; i--)
            {
                var verifier = NotifyAbstractFactory.CreateFactory(notifyModels[i]).CreateVerifier();
                var shouldSend = verifier.VerifyShouldSend(notifyModels[i]);
                if(!shouldSend) notifyModels.RemoveAt(i);
            }
            
            // Format works on the model itself; this loop uses no return value.
            foreach (var notifyModel in notifyModels)
            {
                var formatter = NotifyAbstractFactory.CreateFactory(notifyModel).CreateFormatter();
                formatter.Format(notifyModel);
            }

            // Marks each returned model as sent here at load time, so the record does not depend
            // on what the caller later does with the list.
            foreach(var notify in notifyModels)
            {
                await NotifyAbstractFactory.CreateFactory(notify).CreateSentSaver().SentSave(notify);

            }

            return notifyModels;
        }
    }
}
