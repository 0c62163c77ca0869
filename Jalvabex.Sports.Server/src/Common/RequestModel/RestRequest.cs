using System;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.Common.RequestModel
{
    /// <summary>
    /// One server call: a GET by default, neither cached nor verified unless the caller asks.
    /// </summary>
    public class RestRequest
    {
        private IDictionary<string, object> paramDic = new Dictionary<string, object>();

        public RestRequest()
        {
            // Downloads use this as their timeout unless the caller sets another.
            TimeOut = new TimeSpan(0, 0, 20);
        }

        public string Url { get; set; }

        /// <summary>
        /// Never null: setting null gives an empty dictionary.
        /// </summary>
        public IDictionary<string, object> ParamDic
        {
            get { return paramDic; }
            set { paramDic = value ?? new Dictionary<string, object>(); }
        }

        public RestRequestType Type { get; set; }

        /// <summary>
        /// A cached request reuses the first reply for the same URL and parameters.
        /// </summary>
        public bool IsCache { get; set; }

        /// <summary>
        /// A verified request has its reply's status checked before parsing.
        /// </summary>
        public bool IsVerify { get; set; }

        public bool IsGzip { get; set; }

        public TimeSpan TimeOut { get; set; }
    }
}
