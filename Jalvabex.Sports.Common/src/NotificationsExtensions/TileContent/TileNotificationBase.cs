/*
 * Builds tile notification XML. TileNotificationBase keeps a template's names and fixed-size
 * arrays of image and text slots. Subclasses fill the slots and produce the full XML through
 * GetContent, and CreateNotification loads that XML into a TileNotification. SerializeProperties
 * turns the filled slots into image and text elements.
 */
using System.Text;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

namespace NotificationsExtensions.TileContent
{
    /// <summary>
    /// The form of the app name or logo shown on the tile.
    /// </summary>
    public enum TileBranding
    {
        None = 0,
        Logo,
        Name
    }

    internal interface ISquare150x150TileInternal
    {
        /// <summary>
        /// Renders this tile's binding from the notification-wide lang, base URI, branding and
        /// image-query values.
        /// </summary>
        string SerializeBinding(string globalLang, string globalBaseUri, TileBranding globalBranding, bool globalAddImageQuery);
    }

    /// <summary>
    /// A tile template: its name, its fallback, and its numbered image and text fields.
    /// </summary>
    internal abstract class TileNotificationBase
    {
        protected TileNotificationBase(string templateName, string fallbackName, int imageCount, int textCount)
        {
            TemplateName = templateName;
            FallbackName = fallbackName;
            ImageSources = new string[imageCount];
            Texts = new string[textCount];
            // A new tile shows the logo unless the caller picks another branding.
            Branding = TileBranding.Logo;
        }

        public string TemplateName { get; private set; }

        public string FallbackName { get; private set; }

        public string Lang { get; set; }

        public string BaseUri { get; set; }

        public string ContentId { get; set; }

        public TileBranding Branding { get; set; }

        /// <summary>
        /// Null means the value was never set; AddImageQuery reads that as false.
        /// </summary>
        public bool? AddImageQueryNullable { get; set; }

        public bool AddImageQuery
        {
            get { return AddImageQueryNullable ?? false; }
            set { AddImageQueryNullable = value; }
        }

        protected string[] ImageSources { get; private set; }

        protected string[] Texts { get; private set; }

        public abstract string GetContent();

        /// <summary>
        /// The image and text fields that are set, numbered from 1 as the template counts them.
        /// </summary>
        public string SerializeProperties(string lang, string baseUri, bool addImageQuery)
        {
            StringBuilder sb = new StringBuilder(string.Empty);
            // Each slot's id is its array position plus one, and empty slots are skipped without
            // renumbering: Texts of [null, "Hi"] yields only <text id='2'>Hi</text>.
            for (int i = 0; i < ImageSources.Length; i++)
            {
                if (!string.IsNullOrEmpty(ImageSources[i]))
                {
                    sb.AppendFormat("<image id='{0}' src='{1}'/>", i + 1, Util.HttpEncode(ImageSources[i]));
                }
            }
            for (int i = 0; i < Texts.Length; i++)
            {
                // HttpEncode calls Replace on the value, so only non-empty slots are passed to it.
                if (!string.IsNullOrEmpty(Texts[i]))
                {
                    sb.AppendFormat("<text id='{0}'>{1}</text>", i + 1, Util.HttpEncode(Texts[i]));
                }
            }
            return sb.ToString();
        }

        public TileNotification CreateNotification()
        {
            var xml = new XmlDocument();
            // LoadXml throws if GetContent returns text that is not well-formed XML.
            xml.LoadXml(GetContent());
            return new TileNotification(xml);
        }
    }
}
