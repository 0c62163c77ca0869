/*
 * Provides a single static ILogger built from a DebugWriter and a DebugLayout. Each of them is
 * created lazily the first time its getter runs.
 */
using Jalvabex.Sports.Common.Log.Layout;
using Jalvabex.Sports.Common.Log.Logger;
using Jalvabex.Sports.Common.Log.Writer;

namespace Jalvabex.Sports.Common.Log
{
    class LogManager
    {
        static IWriter writer = null;
        static IWriter Writer
        {
            get
            {
                if (writer == null)
                {
                    writer = new DebugWriter();
                }
                return writer;
            }
        }
        static ILayout layout = null;
        static ILayout Layout
        {
            get
            {
                if (layout == null)
                {
                    layout = new DebugLayout();
                }
                return layout;
            }
        }
        /// <summary>
        /// Static initializers run in textual order, so writer and layout are still null here. The
        /// getters therefore create the debug writer and layout that this logger keeps.
        /// </summary>
        static ILogger logger = new LoggerImpl(Writer, Layout);
        public static ILogger Logger
        {
            get
            {
                return logger;
            }
        }
    }
}
