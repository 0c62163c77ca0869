/*
 * Runs the news listing, topic, detail and album calls, the comment list, posting, replies and
 * votes, plus login, logout and sharing, against the shared Portal fixture server. Tests run one
 * at a time in that collection. Login state is process-wide through UserInfo.Instance, so the
 * sharing test logs out in a finally block to keep it from leaking into later tests.
 */
using System.Linq;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.Services.Login;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.Server.Services.CommentService.Imp;
using Jalvabex.Sports.Server.Services.News.Imp;
using Xunit;

namespace Jalvabex.Sports.Tests
{
    /// <summary>
    /// News, comments, login and sharing through 007 and 006, against the portal stand-in.
    /// </summary>
    [Collection("Portal")]
    public class PortalNewsTests
    {
        /// <summary>
        /// Shared fixture whose server records shared texts for the sharing test.
        /// </summary>
        private readonly PortalFixture portal;

        public PortalNewsTests(PortalFixture portal)
        {
            this.portal = portal;
        }

        [Fact]
        public async Task HomeNewsComesInPagesWithTheBannerRowFirst()
        {
            var first = await new NewsRestServices().LoadNewsListAsync(1, 2);
            var second = await new NewsRestServices().LoadNewsListAsync(2, 2);

            // Page 1 begins with a row holding only the banner items, so with page size 2 it has
            // three entries: the banner row, then n1 and n2.
            Assert.Equal(new[] { "b1" }, first[0].BannerSource.Select(news => news.Id));
            Assert.Equal(new[] { "n1", "n2" }, first.Skip(1).Select(news => news.Id));
            Assert.Equal(3, first[1].Comment.TotalCount);
            // Page 2 has no banner row; its first entry is already a story.
            Assert.Equal(new[] { "n3", "n4" }, second.Select(news => news.Id));
            Assert.Equal(NewsContentType.Video, second[0].ContentType);
            Assert.Equal(NewsContentType.Topic, second[1].ContentType);
        }

        [Fact]
        public async Task TopicListHasTheTopicsStories()
        {
            var stories = await new NewsRestServices().LoadTopicNewsListAsync(1, "final");

            Assert.Equal(new[] { "p1", "p2" }, stories.Select(news => news.Id));
            // The first story's Image is expected to be this local asset path.
            Assert.Equal("ms-appx:///Assets/Images/News/new_pic_small.png", stories[0].Image);
        }

        [Fact]
        public async Task NewsDetailHasItsTextImagesAndCommentCount()
        {
            var detail = (await new NewsRestServices().LoadNewsDetailAsync("http://sports.example/n1")).Single();

            Assert.Equal("<p>102-100</p>", detail.Content);
            Assert.Equal(640, detail.Images.Single().Width);
            Assert.True(detail.Comment.HasComment);
            // HasComment and TotalCount come with the detail itself, without a separate comment
            // request.
            Assert.Equal(3, detail.Comment.TotalCount);
        }

        [Fact]
        public async Task PictureAlbumHasItsImages()
        {
            var album = await new NewsRestServices().LoadNewsPicsAsync("s1", "a1");

            Assert.Equal("双红会", album.Album.Name);
            Assert.Equal(2, album.Album.ImgCount);
            Assert.Equal(new[] { "i1", "i2" }, album.Images.Select(image => image.Id));
        }

        [Fact]
        public async Task CommentsComeNewestFirstWithHotOnesAndReplies()
        {
            var comments = await new CommentRestService().LoadNewsCommentsListAsync(1, "n1");

            // Top-level comments are newest first: c2 before c1. So c1, which carries reply c3, is
            // at index 1.
            Assert.Equal(new[] { "c2", "c1" }, comments.CmntList.Select(comment => comment.Mid));
            Assert.Equal("c1", comments.HotList.Single().Mid);
            Assert.Equal("c3", comments.CmntList[1].ReplyList.Single().Mid);
            Assert.Equal("紫金", comments.CmntList[1].Config.WbScreenName);
            // The total is 3: the two top-level comments plus the reply c3.
            Assert.Equal(3, comments.Count.Total);
        }

        [Fact]
        public async Task APostedCommentAndAReplyToItAreReadBack()
        {
            var service = new CommentRestService();

            // The text includes '#' and '&' and is matched exactly when read back, so these
            // characters must survive posting unchanged.
            await service.PostComment("post", "好球 #1 & 加油");
            var posted = (await service.LoadNewsCommentsListAsync(1, "post")).CmntList.Single(comment => comment.Content == "好球 #1 & 加油");
            // Passing the posted comment's Mid as the third argument makes this a reply, which
            // must then appear in that comment's ReplyList.
            await service.PostComment("post", "同感", posted.Mid);

            var list = await service.LoadNewsCommentsListAsync(1, "post");
            Assert.Equal("同感", list.CmntList.Single(comment => comment.Mid == posted.Mid).ReplyList.Single().Content);
        }

        [Fact]
        public async Task AnAgreeIsCounted()
        {
            var service = new CommentRestService();

            Assert.True(await service.PostVote("post", "p1"));

            // Agree comes back as a string, expected to be "1" after one vote.
            Assert.Equal("1", (await service.LoadNewsCommentsListAsync(1, "post")).CmntList.Single(comment => comment.Mid == "p1").Agree);
        }

        [Fact]
        public async Task TheLoggedInUserIsStoredUntilLogout()
        {
            var login = new LoginServices();

            Assert.True(await login.Login("fan", "secret"));
            // Replaces the in-memory user, so InitUserInfo must rebuild the logged-in state from
            // what Login stored.
            UserInfo.Instance = new UserInfo();
            await login.InitUserInfo();
            Assert.True(UserInfo.Instance.IsLogin);
            Assert.Equal("球迷小王", UserInfo.Instance.Name);

            await login.Logout();
            await login.InitUserInfo();
            // After Logout, InitUserInfo is expected to leave the user logged out.
            Assert.False(UserInfo.Instance.IsLogin);
        }

        [Fact]
        public async Task AWrongPasswordDoesNotLogIn()
        {
            Assert.False(await new LoginServices().Login("fan", "guess"));
            // A failed login must leave UserInfo.Instance logged out.
            Assert.False(UserInfo.Instance.IsLogin);
        }

        [Fact]
        public async Task ASharedNewsItemIsKeptWithItsText()
        {
            var login = new LoginServices();
            var share = new NormalNewsShareService();
            share.Init((await new NewsRestServices().LoadNewsDetailAsync("http://sports.example/n1")).Single());
            // DoShare is called only while logged in; logout runs in finally so the session never
            // outlives this test.
            await login.Login("fan", "secret");
            try
            {
                await share.DoShare(share.GenerateShareText());
            }
            finally
            {
                await login.Logout();
            }

            // The expected entry is the recorded text the server kept, with the prefix "1001: ".
            Assert.Contains("1001: 《湖人险胜》http://sports.example/n1 ( 来自@示例体育 客户端)", portal.Server.SharedTexts);
        }
    }
}
