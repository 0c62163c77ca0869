namespace Jalvabex.Sports.Common.UI.Controls.PlaceHolder
{
    // ReSharper disable once CheckNamespace
    public enum ThemeType
    {
        /// <summary>
        /// Default value of the enum, so an unset theme field means light theme.
        /// </summary>
        LightTheme,

        DarkTheme,
        Dark = DarkTheme
    }
}
