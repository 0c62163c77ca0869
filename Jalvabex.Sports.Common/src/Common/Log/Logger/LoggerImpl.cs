/*
 * Logger that formats each message or exception with its layout, then passes the resulting text to
 * its writer.
 */
using System;
using Jalvabex.Sports.Common.Log.Layout;
using Jalvabex.Sports.Common.Log.Writer;

namespace Jalvabex.Sports.Common.Log.Logger
{
    /// <summary>
    /// Formats through the layout, then hands the text to the writer.
    /// </summary>
    class LoggerImpl : ILogger
    {
        readonly IWriter writer;
        readonly ILayout layout;

        public LoggerImpl(IWriter writer, ILayout layout)
        {
            this.writer = writer;
            this.layout = layout;
        }

        public void Log(string message)
        {
            writer.Write(layout.Format(message));
        }

        /// <summary>
        /// Exceptions go through the layout's Exception rendering instead of Format.
        /// </summary>
        public void Log(Exception exception)
        {
            writer.Write(layout.Exception(exception));
        }
    }
}
