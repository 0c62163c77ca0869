/*
 * Builds ToastText01 toast XML. The factory returns ToastText01, and the caller sets Launch and
 * TextBodyWrap.Text. GetContent then writes the XML string, and CreateNotification loads it into a
 * ToastNotification.
 */
using System.Text;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

namespace NotificationsExtensions.ToastContent
{
    public interface IToastTextElement
    {
        string Text { get; set; }
    }

    public interface IToastNotificationContent
    {
        /// <summary>
        /// Handed back to the app when the user taps the toast.
        /// </summary>
        string Launch { get; set; }

        string GetContent();

        ToastNotification CreateNotification();
    }

    /// <summary>
    /// A toast of one text wrapped over up to three lines.
    /// </summary>
    public interface IToastText01 : IToastNotificationContent
    {
        IToastTextElement TextBodyWrap { get; }
    }

    public static class ToastContentFactory
    {
        public static IToastText01 CreateToastText01()
        {
            return new ToastText01();
        }
    }

    /// <summary>
    /// Plain holder for a text; ToastText01 reads it when it builds its content.
    /// </summary>
    internal sealed class ToastText : IToastTextElement
    {
        public string Text { get; set; }
    }

    internal sealed class ToastText01 : IToastText01
    {
        public ToastText01()
        {
            TextBodyWrap = new ToastText();
        }

        public string Launch { get; set; }

        public IToastTextElement TextBodyWrap { get; private set; }

        public string GetContent()
        {
            StringBuilder sb = new StringBuilder("<toast");
            // A null or empty Launch leaves the attribute out. A set one is escaped, apostrophe
            // included, so the single-quoted attribute stays closed.
            if (!string.IsNullOrEmpty(Launch))
            {
                sb.AppendFormat(" launch='{0}'", Util.HttpEncode(Launch));
            }
            sb.Append("><visual version='1'><binding template='ToastText01'>");
            // With no text the binding stays empty. For example, Launch "a&b" and text "Hi" give
            // <toast launch='a&amp;b'><visual version='1'><binding template='ToastText01'><text
            // id='1'>Hi</text></binding></visual></toast>.
            if (!string.IsNullOrEmpty(TextBodyWrap.Text))
            {
                sb.AppendFormat("<text id='1'>{0}</text>", Util.HttpEncode(TextBodyWrap.Text));
            }
            sb.Append("</binding></visual></toast>");
            return sb.ToString();
        }

        public ToastNotification CreateNotification()
        {
            var xml = new XmlDocument();
            // LoadXml throws if the built string is not well-formed XML.
            xml.LoadXml(GetContent());
            return new ToastNotification(xml);
        }
    }
}
