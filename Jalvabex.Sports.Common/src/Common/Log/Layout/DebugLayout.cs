/*
 * Formats log text. Exception builds lines for the type, message and local time. Format appends
 * the current local time in parentheses.
 */
using System;

namespace Jalvabex.Sports.Common.Log.Layout
{
    class DebugLayout : ILayout
    {
        public string Exception(Exception e)
        {
            return "Type:" + e.GetType().ToString() + Environment.NewLine + "nMessage:" + e.Message + Environment.NewLine + "Time:" + DateTime.Now.ToString();
        }

        public string Format(string log)
        {
            return log + "(" + (DateTime.Now.ToString()) + ")";
        }
    }
}
