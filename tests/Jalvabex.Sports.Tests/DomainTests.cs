/*
 * Checks that MatchInfoModel.LiveType picks video, then picture, then text from which live URLs
 * are set, with a matching LiveTypeText label.
 */
using Jalvabex.Sports.Domain.Match;
using Xunit;

namespace Jalvabex.Sports.Tests
{
    public class DomainTests
    {
        [Fact]
        public void LiveTypePrefersVideoThenPicturesThenText()
        {
            var match = new MatchInfoModel { VideoLiveUrl = "http://v", LiveUrl = "http://p" };
            Assert.Equal(LiveType.Video, match.LiveType);
            Assert.Equal("视频直播", match.LiveTypeText);

            // An empty string counts as no URL, just as null does below.
            match.VideoLiveUrl = "";
            Assert.Equal(LiveType.Pic, match.LiveType);
            Assert.Equal("图文直播", match.LiveTypeText);

            match.LiveUrl = null;
            Assert.Equal(LiveType.Text, match.LiveType);
            Assert.Equal("文字直播", match.LiveTypeText);
        }
    }
}
