/*
 * Serializes a square tile notification into tile XML. GetContent writes the visual element and
 * its optional attributes, then appends the binding element built by SerializeBinding.
 * SerializeBinding repeats an attribute only where this object's value differs from the
 * visual-level value passed in. It forwards the effective values to SerializeProperties, which
 * writes the inner content.
 */
using System;
using System.Text;

namespace NotificationsExtensions.TileContent
{
    internal class TileSquare150x150Base : TileNotificationBase, ISquare150x150TileInternal
    {
        public TileSquare150x150Base(string templateName, string fallbackName, int imageCount, int textCount)
            : base(templateName, fallbackName, imageCount, textCount)
        {}
        public override string GetContent()
        {
            StringBuilder sb = new StringBuilder(string.Empty);
            // The visual version is always written as 2.
            sb.AppendFormat("<tile><visual version='{0}'", 2);

            if (!string.IsNullOrWhiteSpace(Lang))
            {
                sb.AppendFormat(" lang='{0}'", Util.HttpEncode(Lang));
            }

            // Logo branding is left out because it is treated as the default. Any other branding
            // is written as its enum name in lower case.
            if (Branding != TileBranding.Logo)
            {
                sb.AppendFormat(" branding='{0}'", Branding.ToString().ToLowerInvariant());
            }

            if (!string.IsNullOrWhiteSpace(BaseUri))
            {
                sb.AppendFormat(" baseUri='{0}'", Util.HttpEncode(BaseUri));
            }

            if (AddImageQuery)
            {
                sb.AppendFormat(" addImageQuery='true'");
            }

            sb.Append(">");
            // The visual-level values are passed as the globals. Lang, baseUri and branding
            // therefore match themselves and are not repeated on the binding.
            sb.Append(SerializeBinding(Lang, BaseUri, Branding, AddImageQuery));
            sb.Append("</visual></tile>");

            return sb.ToString();
        }
        public string SerializeBinding(string globalLang, string globalBaseUri, TileBranding globalBranding, bool globalAddImageQuery)
        {
            StringBuilder sb = new StringBuilder(string.Empty);
            sb.AppendFormat("<binding template='{0}'", TemplateName);
            if (!string.IsNullOrWhiteSpace(FallbackName))
            {
                sb.AppendFormat(" fallback='{0}'", FallbackName);
            }

            // Lang is written only when set and different from the visual lang. The global is then
            // overwritten so SerializeProperties receives the lang that applies inside this
            // binding.
            if (!string.IsNullOrWhiteSpace(Lang) && !Lang.Equals(globalLang))
            {
                sb.AppendFormat(" lang='{0}'", Util.HttpEncode(Lang));
                globalLang = Lang;
            }

            if (Branding != TileBranding.Logo && Branding != globalBranding)
            {
                sb.AppendFormat(" branding='{0}'", Branding.ToString().ToLowerInvariant());
            }

            // Same rule as lang: an overriding baseUri is written and then becomes the effective
            // base for SerializeProperties.
            if (!string.IsNullOrWhiteSpace(BaseUri) && !BaseUri.Equals(globalBaseUri))
            {
                sb.AppendFormat(" baseUri='{0}'", Util.HttpEncode(BaseUri));
                globalBaseUri = BaseUri;
            }

            // The flag is written only when explicitly set and different from the visual-level
            // flag. When AddImageQueryNullable is null, the inherited global value passes through
            // unchanged.
            if (AddImageQueryNullable != null && !AddImageQueryNullable.Equals(globalAddImageQuery))
            {
                sb.AppendFormat(" addImageQuery='{0}'", AddImageQuery.ToString().ToLowerInvariant());
                globalAddImageQuery = AddImageQuery;
            }

            if (!string.IsNullOrWhiteSpace(ContentId))
            {
                // ContentId is lower-cased before being written.
                sb.AppendFormat(" contentId='{0}'", ContentId.ToLowerInvariant());
            }

            sb.AppendFormat(">{0}</binding>", this.SerializeProperties(globalLang, globalBaseUri, globalAddImageQuery));

            return sb.ToString();
        }
    }
}
