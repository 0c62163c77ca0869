/*
 * Keeps the signed-in user's id, token, name and picture links in one static instance that any
 * code may read or replace. Logined raises LoginedEvent to tell listeners that a login has
 * finished.
 */
using System;

namespace Jalvabex.Sports.Domain.Login
{
    public class UserInfo
    {
        public string Id
        {
            get;
            set;
        }

        public string AccessToken
        {
            get;
            set;
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 是否登录
        /// </summary>
        public bool IsLogin
        {
            get
            {
                // Only a non-null Id counts as logged in; AccessToken and Name play no part.
                return Id != null ;
            }

        }

        static UserInfo instance = new UserInfo();

        /// <summary>
        /// 用户信息单例对象
        /// </summary>
        public static UserInfo Instance
        {
            get { return UserInfo.instance; }
            // A replacement instance starts with no LoginedEvent handlers, because those stay on
            // the old object.
            set { UserInfo.instance = value; }
        }

        /// <summary>
        /// 用户的小LOGO
        /// </summary>
        public string SmallPicUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 用户的LOGO
        /// </summary>
        public string BigPicUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 登录完成事件
        /// </summary>
        public event Action LoginedEvent;

        public void Logined()
        {
            // Raising is skipped when nobody has subscribed; handlers run synchronously in
            // subscription order.
            if (LoginedEvent != null)
            {
                LoginedEvent();
            }
        }
    }
}
