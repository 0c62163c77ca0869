// Stand-ins for the few XAML types that the non-UI parts name as types only, in the net10.0
// build: no member of them is called there (the UI that fills them is built for Windows only).
namespace Windows.UI.Xaml.Controls
{
    public class Grid
    {
    }

    public class StackPanel
    {
    }
}

namespace Windows.UI.Xaml.Media
{
    public class ImageSource
    {
    }
}
