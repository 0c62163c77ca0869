using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Jalvabex.Sports.Tests
{
    /// <summary>
    /// The app's local folder (the storage stand-in's) is a fresh temporary folder for each run.
    /// </summary>
    static class TestFolder
    {
        [ModuleInitializer]
        internal static void Init()
        {
            var path = Path.Combine(Path.GetTempPath(), "jalvabex-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("JALVABEX_LOCAL_FOLDER", path);
        }
    }
}
