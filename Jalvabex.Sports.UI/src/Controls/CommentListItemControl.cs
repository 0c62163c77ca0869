/*
 * Displays one comment with its replies, folds long reply lists and handles taps for voting and
 * replying. Each new data context stores the comment, moves its trailing IsMore replies into
 * moreReplyItems and sets a flag. OnApplyTemplate looks up the template parts and attaches the tap
 * handlers. The profile image loads only once both the data context and the template have arrived,
 * so whichever comes second starts the download. Clicking the reply with Index 3 and IsMore set
 * puts the held-back replies back into the comment's ReplyList.
 */
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.Services.CommentService.Imp;
using System;
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI.Controls
{
    public sealed class CommentListItemControl : Control
    {
        /// <summary>
        /// The comment currently bound through DataContext, which the handlers below read; it is
        /// null when the context is null.
        /// </summary>
        private Domain.News.CommentModel.CommentItem comment;
        /// <summary>
        /// Replies that RemoveMoreReplyItems takes out of the bound comment's ReplyList, kept so
        /// AddMoreReplyItems can put them back. This one list is reused for every data context and
        /// cleared on each change.
        /// </summary>
        private IList<Domain.News.CommentModel.CommentItem> moreReplyItems;
        private ListView replyList;
        private StackPanel agreeGrid;
        private Grid commentGrid;
        private Image wbProfileImage;

        private TextBlock agreeNum;

        /// <summary>
        /// Both flags must be true before SetWbProfileImage downloads anything, and neither is
        /// reset afterwards.
        /// </summary>
        private bool isAppliedTemplate;
        private bool isDataContextChanged;

        public CommentListItemControl()
        {
            moreReplyItems = new List<Domain.News.CommentModel.CommentItem>();

            Loaded += CommentListItemControl_Loaded;
            DataContextChanged += CommentListItemControl_DataContextChanged;
        }

       
        private void CommentListItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetWbProfileImage();

            // The ItemClick handler is attached only if replies were held back when the control
            // loads and the template has already supplied the reply list.
            if (moreReplyItems.Count == 0)
            {
                return;
            }

            if (replyList == null)
            {
                return;
            }
            replyList.ItemClick += replyList_ItemClick;
        }

        /// <summary>
        /// 添加或移除其它回复的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void replyList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var reply = (Domain.News.CommentModel.CommentItem) e.ClickedItem;
            // Expansion needs at least four entries in the list and a click on the entry with
            // Index 3 that still has IsMore set.
            if (this.comment.ReplyList.Count >= 4 && reply.Index == 3 && reply.IsMore)
            {
                AddMoreReplyItems();
            }
        }

        private void CommentListItemControl_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // A null context gives a null comment, which the later steps tolerate. A context of
            // any other type throws InvalidCastException.
            comment = (Domain.News.CommentModel.CommentItem)args.NewValue;
            // A recycled control drops the replies it held back for its previous comment, then
            // folds the new comment's reply list.
            moreReplyItems.Clear();
            RemoveMoreReplyItems();

            //保证进显示内容是所要的数据
            isDataContextChanged = true;
            SetWbProfileImage();
        }

        protected override void OnApplyTemplate()
        {
            // The flag is set before the lookup, so the SetWbProfileImage call below can proceed
            // when the data context arrived first.
            isAppliedTemplate = true;

            //获取评论对应的控件
            GetCommentItemControls();
            SetWbProfileImage();
        }

        /// <summary>
        /// 评论框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commentGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Tapping the comment opens PostCommentPage to reply to it, with the comment's Mid
            // passed as ParentId. An ArgumentException is thrown when the window content is not a
            // Frame.
            var currentFrame = Window.Current.Content as Frame;
            if (currentFrame == null)
                throw new ArgumentException("获取Frame框架错误");

            currentFrame.Navigate(typeof(Views.CommentsPage.PostCommentPage),
                new Views.CommentsPage.PostCommentPage.PostCommentParams()
                {
                    NewsId = this.comment.NewsId,
                    ParentId = this.comment.Mid
                }
                );
        }
        /// <summary>
        /// 点赞相关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void agreeGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var service = new CommentRestService();

            //点赞相关
            var isSuccess = await service.PostVote(this.comment.NewsId, this.comment.Mid);
            // The displayed count rises by one only for a recorded vote. The text must parse as an
            // integer.
            if (isSuccess)
                agreeNum.Text = (int.Parse(agreeNum.Text) + 1).ToString();
            var prompt = "";

            if (isSuccess)
            {
                prompt = "点赞成功";
            }
            else
            {
                prompt = "点赞失败，请稍后再试";
            }

            NormalWarning.ShowNegligible(prompt);
        }

        /// <summary>
        /// 获取评论项的控件
        /// </summary>
        /// <returns></returns>
        private void GetCommentItemControls()
        {
            // Each part is looked up only while its field is null, so the tap handlers are
            // attached once even if the template is applied again. ReplyList, AgreeGrid and
            // CommetGrid are required, and a missing one throws ArgumentException.
            if (replyList == null)
            {
                replyList = GetTemplateChild("ReplyList") as ListView;
                if (replyList == null)
                    throw new ArgumentException("获取评论中回复列表控件失败");
            }

            if (agreeGrid == null)
            {
                agreeGrid = GetTemplateChild("AgreeGrid") as StackPanel;
                if (agreeGrid == null)
                    throw new ArgumentException("获取评论中回复列表控件失败");
                agreeGrid.Tapped += agreeGrid_Tapped;
            }

            if (commentGrid == null)
            {
                commentGrid = GetTemplateChild("CommetGrid") as Grid;
                if (commentGrid == null)
                    throw new ArgumentException("获取评论中回复列表控件失败");
                commentGrid.Tapped += commentGrid_Tapped;
            }

            // WbProfileImage and agreeNum are optional and may stay null.
            if (wbProfileImage == null)
            {
                wbProfileImage = GetTemplateChild("WbProfileImage") as Image;
            }
            if (agreeNum == null)
            {
                agreeNum = GetTemplateChild("agreeNum") as TextBlock;
            }
        }

        /// <summary>
        /// 通过远程获取微博头像
        /// 在注册了自动登录之后，在微博评论列表中回复时，才会需要到，
        /// 正常情况下，微博的user.profile_image_url为空
        /// </summary>
        private async void SetWbProfileImage()
        {
            try
            {
                // Nothing happens until both the data context and the template are in place, and
                // the URL must be non-null and non-empty. Any exception, including a failed
                // download, is swallowed and leaves the current image unchanged.
                if (this.isDataContextChanged && this.isAppliedTemplate)
                {
                    if (comment != null && comment.Config != null && comment.Config.WbProfileImg != null && comment.Config.WbProfileImg != "")
                    {
                        var imgSource = ClientProvider.DownloadPic(new RestRequest()
                        {
                            Url = comment.Config.WbProfileImg,
                            IsCache =true
                        });
                        wbProfileImage.Source = await imgSource;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 移除追加其它回复的项
        /// </summary>
        private void RemoveMoreReplyItems()
        {
            if (comment == null || comment.ReplyList == null || comment.ReplyList.Count == 0)
            {
                return;
            }
            var replyListCount = comment.ReplyList.Count;
            // With four or fewer replies nothing is folded.
            if (replyListCount <= 4)
            {
                return;
            }

            // The first three positions always stay visible. From position 3 on, a reply is held
            // back only if IsMore is set and its Index is above 3. With six replies whose last
            // three have IsMore set and Index 4 to 6, those three move to moreReplyItems and the
            // list keeps three.
            for (int i = 3; i < replyListCount; i++)
            {
                var reply = comment.ReplyList[i];
                if (reply.IsMore && reply.Index > 3)
                {
                    moreReplyItems.Add(reply);
                }
            }

            // Items are collected first and removed afterwards, so ReplyList does not change while
            // the loop above indexes into it. The Contains check skips items that are already
            // gone.
            foreach (var item in moreReplyItems)
            {
                if (comment.ReplyList.Contains(item))
                {
                    comment.ReplyList.Remove(item);
                }
            }
        }

        /// <summary>
        /// 添加其它回复的项
        /// </summary>
        private void AddMoreReplyItems()
        {
            if (moreReplyItems == null || moreReplyItems.Count == 0)
            {
                return;
            }

            // Indexing position 2 needs at least three entries, which the caller's four-entry
            // check ensures. If this entry is the one with Index 3, clearing IsMore stops it from
            // matching the click condition again.
            comment.ReplyList[2].IsMore = false;

            foreach (var item in moreReplyItems)
            {
                //确保添加的项中的ismore属性得为false
                item.IsMore = false;
                // Each item returns to position Index - 1, so a reply with Index 5 goes to
                // position 4. Items are inserted in the order they were collected, which is
                // ascending by original position. An Index above Count + 1 makes Insert throw.
                comment.ReplyList.Insert(item.Index - 1, item);
            }
        }
    }
}
