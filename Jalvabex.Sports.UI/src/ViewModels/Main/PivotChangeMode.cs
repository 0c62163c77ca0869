namespace Jalvabex.Sports.UI.ViewModels.Main
{
    /// <summary>
    /// FirstTime the first time a tab is shown, NormalSwitch after that.
    /// </summary>
    public enum PivotChangeMode
    {
        FirstTime,
        NormalSwitch
    }
}
