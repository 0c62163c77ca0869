/*
 * Two string lists, one for matches notified at start and one for matches notified at end. Both
 * are created empty, so entries can be added at once.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.Notify
{
    /// <summary>
    /// 通知配置文件
    /// 保存已通知过的比赛
    /// </summary>
    public class NotifyConfig
    {
        public IList<String> StartNotifiedMatches = new List<string>();
        public IList<String> EndNotifiedMatches = new List<String>();
    }
}
