namespace Jalvabex.Sports.Common.Universal
{
    /// <summary>
    /// Which platform the app runs on; the app sets it at start (PlatformInitializer).
    /// </summary>
    public static class PlatformHelper
    {
        public static bool IsWindowsPhone { get; set; }
    }
}
