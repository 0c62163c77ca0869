using System.Collections.ObjectModel;

namespace Jalvabex.Sports.Domain.News.CommentModel
{
    /// <summary>
    /// 用户评论信息
    /// </summary>
    public class CommentItem : NotifyBaseModel
    {
        /// <summary>
        /// 接口返回结果，为空时代表返回正常
        /// </summary>
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// 评论用户类型，1微博用户，0网站用户，2打擂，3认证用户 
        /// </summary>
        public string Usertype
        {
            get;
            set;
        }

        /// <summary>
        /// 	文章Id db:原评论存储位置
        /// </summary>
        public string ThreadId
        {
            get;
            set;
        }

        /// <summary>
        /// 父级评论ID
        /// </summary>
        public string ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// 帖子层级
        /// </summary>
        public string Level
        {
            get;
            set;
        }

        /// <summary>
        /// 用户Ip
        /// </summary>
        public string Ip
        {
            get;
            set;
        }

        /// <summary>
        /// 用户Ip地区
        /// </summary>
        public string Area
        {
            get;
            set;
        }

        /// <summary>
        /// 新闻Id
        /// </summary>
        public string NewsId
        {
            get;
            set;
        }

        /// <summary>
        /// 当前评论跳转Id
        /// </summary>
        public string Mid
        {
            get;
            set;
        }

        /// <summary>
        /// 反对统计数值db:原评论存储位置
        /// </summary>
        public string Against
        {
            get;
            set;
        }

        /// <summary>
        /// 正文内容，json编码
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// 评论用户昵称
        /// </summary>
        public string Nick
        {
            get;
            set;
        }

        /// <summary>
        /// 帖子长度
        /// </summary>
        public string Length
        {
            get;
            set;
        }

        /// <summary>
        /// 用户等级
        /// </summary>
        public string Rank
        {
            get;
            set;
        }

        /// <summary>
        /// 评论时间
        /// </summary>
        public string Time
        {
            get;
            set;
        }

        /// <summary>
        /// 一共对帖子操作数，仅操作回复评论。仅在远程版有该字段如：邮箱激活，手机绑定，奖励
        /// </summary>
        public string Vote
        {
            get;
            set;
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        public CommentConfigInfo Config
        {
            get;
            set;
        }


        /// <summary>
        /// 赞统计数值 db:原评论存储位置
        /// </summary>
        public string Agree
        {
            get;
            set;
        }

        /// <summary>
        /// 主体新闻频道ID
        /// </summary>
        public string Channel
        {
            get;
            set;
        }

        /// <summary>
        /// 评论用户UID
        /// </summary>
        public string Uid
        {
            get;
            set;
        }

        /// <summary>
        /// 回复评论列表
        /// </summary>
        private ObservableCollection<CommentItem> replyList;
        /// <summary>
        /// Replacing the whole collection raises a notification; adding to the existing collection
        /// relies on the collection's own events instead.
        /// </summary>
        public ObservableCollection<CommentItem> ReplyList
        {
            get { return replyList; }
            set
            {
                replyList = value;
                this.NotifyPropertyChange(() => ReplyList);
            }
        }


        /// <summary>
        /// 楼中楼查看更多图标
        /// </summary>
        private bool isMore;
        /// <summary>
        /// Drives the view-more icon for nested replies; the setter notifies even when the value is
        /// unchanged.
        /// </summary>
        public bool IsMore
        {
            get { return isMore; }
            set
            {
                isMore = value;
                this.NotifyPropertyChange(() => IsMore);
            }
        }
        /// <summary>
        /// 楼中楼显示查看更多图标判断
        /// </summary>
        public bool IsLast { get; set; }
        /// <summary>
        /// 楼中楼，在外层列表第几个索引下面的
        /// </summary>
        public int Index { get; set; }
    }
}
