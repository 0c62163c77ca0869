/*
 * Fetches a match's video list from MatchVideosServices using the model's LivecastId, VideoUrl and
 * IfRotateVideo.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.News.NewsList;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchVideoNewsLoader : BaseNewsLoader
    {
        public MatchVideoNewsLoader(MatchInfoModel model)
            : base(model)
        {

        }

        public async override Task<List<NewsListItem>> Load()
        {
            var newsServices = new MatchVideosServices();

            // No paging: PubTime is neither read nor changed, so each call sends the same three
            // values.
            return await newsServices.LoadVideoList(this.matchModel.LivecastId, this.matchModel.VideoUrl, this.matchModel.IfRotateVideo);
        }
    }
}
