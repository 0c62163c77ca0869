/*
 * GenerateShareText returns the client suffix that subclasses append to their text, and DoShare
 * posts the finished text through WeiboShare.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Domain.News.Pic;
using System;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Share
{
    public class ShareService
    {
        public virtual string GenerateShareText()
        {
            return " ( 来自@示例体育 客户端)";
        }

        public async Task DoShare(string shareText)
        {
            // Each call creates a new WeiboShare, and no share state is kept between calls.
            await new WeiboShare().ShareText(shareText);
        }

    }
}
