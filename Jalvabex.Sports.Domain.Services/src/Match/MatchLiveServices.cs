/*
 * Turns a page of live-commentary items fetched through the match REST service into display
 * models, adding team names, round markers, score changes and link previews. LoadMatchLiveList
 * walks the response from its last item to its first and converts each one through
 * MatchLiveDTOToModel, which parses link extras with ConverterExtraJsonToModel. Scores are
 * compared against two static fields, so the last score seen is shared by every instance and
 * carries over from one call to the next.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.DTO.Match.Live;
using Jalvabex.Sports.Server.Services.Match;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchLiveServices
    {
        /// <summary>
        /// Resolved from the container each time an instance is constructed.
        /// </summary>
        private IMatchRestServices rest = Ioc<IMatchRestServices>.Create();

        /// <summary>
        /// Last first-team score written to a model; the converter copies scores only when they
        /// differ from this pair.
        /// </summary>
        private static String s1Score;

        private static String s2Score;

        public async Task<List<MatchLiveModel>> LoadMatchLiveList(MatchInfoModel model, int pageSize, int order, string orderid = null)
        {
            var response = await rest.LoadMatchLives(model.LivecastId, pageSize, order, orderid);

            var container = new List<MatchLiveModel>();
             

            // Walking backwards while inserting at index 0 keeps the response order in the result,
            // but score tracking then runs from the last item to the first.
            for (var i = response.Data.Length - 1; i >= 0; i--)
            {
                var liveModel = this.MatchLiveDTOToModel(response.Data[i]);

                // Round is set only for indexes above 2 that are a multiple of 3 or whose S
                // differs from the item before. With six items, index 3 always gets it, index 5
                // only if its S differs from index 4's, and indexes 0 to 2 never do.
                if (i>2 && (i%3==0 || response.Data[i].S != response.Data[i - 1].S))
                {
                    liveModel.Round = response.Data[i].S;
                }

                liveModel.TeamOneName = model.TeamOneName;
                liveModel.TeamTwoName = model.TeamTwoName;

                container.Insert(0, liveModel);
            }

            return container;
        }

        private MatchLiveModel MatchLiveDTOToModel(MatchLiveItemDTO dto)
        {
            var model = new MatchLiveModel();

            model.Id = dto.Id;

            if (dto.Lnk != null)
            {
                var linkModel = new MatchLiveLinkModel();

                linkModel.Title = dto.Lnk.Title;
                linkModel.ImgUrl = dto.Lnk.Href;
                linkModel.Type = dto.Lnk.Type;

                // The switch below reads dto.Lnk.Type, not linkModel.Type, so this gif relabelling
                // does not change which extra is parsed.
                if(linkModel.Type=="image" && linkModel.ImgUrl.EndsWith("gif"))
                {
                    linkModel.Type = "gif";
                }

                dynamic extraModel = null;

                switch (dto.Lnk.Type)
                {
                    case "news":
                        extraModel = this.ConverterExtraJsonToModel<MatchLiveLinkExtraNewsDTO>(dto.Lnk.Extra.ToString());
                        break;

                    case "video":
                        extraModel = this.ConverterExtraJsonToModel<MatchLiveLinkExtraVideoDTO>(dto.Lnk.Extra.ToString());
                        break;

                    case "slide":
                        extraModel = this.ConverterExtraJsonToModel<MatchLiveLinkExtraSlideDTO>(dto.Lnk.Extra.ToString());
                        break;
                }

                // When an extra was parsed, its image replaces Href as the preview and Href
                // becomes the link target. Other link types keep Href as the image and set no
                // LinkUrl.
                if (extraModel != null)
                {
                    linkModel.ImgUrl = extraModel.ImgUrl;
                    linkModel.LinkUrl = dto.Lnk.Href;
                }

                model.Link = linkModel;
                model.HasLink = true;
            }

            model.Content = dto.M;

            // Items whose scores match the previously converted item keep their score properties
            // unset, so only score changes appear.
            if (dto.S1 != s1Score || dto.S2 != s2Score)
            {
                model.TeamOneScore = dto.S1;
                model.TeamTwoScore = dto.S2;

                s1Score = model.TeamOneScore;
                s2Score = model.TeamTwoScore;
            }

            return model;
        }

        /// <summary>
        /// Returns default(T) instead of throwing when the JSON can't be deserialized, which the
        /// caller treats as no extra when the result is null.
        /// </summary>
        private T ConverterExtraJsonToModel<T>(String extraString)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(extraString);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
