/*
 * Square tile with a single wrapping text. The factory returns the internal class, which passes
 * its template and fallback names to its base with zero image slots and one text slot. Its
 * TextBodyWrap reads and writes that one slot.
 */
using Windows.UI.Notifications;

namespace NotificationsExtensions.TileContent
{
    /// <summary>
    /// A square tile of one text wrapped over up to four lines.
    /// </summary>
    public interface ITileSquare150x150Text04
    {
        ITileTextElement TextBodyWrap { get; }

        TileNotification CreateNotification();
    }

    public interface ITileTextElement
    {
        string Text { get; set; }
    }

    public static class TileContentFactory
    {
        public static ITileSquare150x150Text04 CreateTileSquare150x150Text04()
        {
            return new TileSquare150x150Text04();
        }
    }

    internal sealed class TileSquare150x150Text04 : TileSquare150x150Base, ITileSquare150x150Text04
    {
        public TileSquare150x150Text04()
            : base("TileSquare150x150Text04", "TileSquareText04", 0, 1)
        {
            TextBodyWrap = new TileText(this);
        }

        public ITileTextElement TextBodyWrap { get; private set; }

        private sealed class TileText : ITileTextElement
        {
            private readonly TileSquare150x150Text04 tile;

            public TileText(TileSquare150x150Text04 tile)
            {
                this.tile = tile;
            }

            /// <summary>
            /// Text reads and writes the tile's Texts[0] directly, so a value set here is what the
            /// tile serializes as text id 1.
            /// </summary>
            public string Text
            {
                get { return tile.Texts[0]; }
                set { tile.Texts[0] = value; }
            }
        }
    }
}
