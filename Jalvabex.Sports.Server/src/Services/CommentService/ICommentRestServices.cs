/*
 * Comment calls on a news item: loading a page by newsId and type, posting a comment (optionally
 * under a parentId), and voting.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.News.CommentModel;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.Services.CommentService
{
    public interface ICommentRestServices
    {
        Task<CommentList> LoadNewsCommentsListAsync(int page, string newsId, string type);

        Task<Status> PostComment(string newsId, string cmntContent, string parentId = "");

        Task<bool> PostVote(string newsId, string parentId);
    }
}
