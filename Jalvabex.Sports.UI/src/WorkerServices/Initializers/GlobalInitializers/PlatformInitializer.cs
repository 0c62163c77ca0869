/*
 * Init sets the static PlatformHelper.IsWindowsPhone flag to true each time it runs.
 */
using Jalvabex.Sports.Common.Universal;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers.GlobalInitializers
{
    public class PlatformInitializer
    {
        public void Init()
        {
            PlatformHelper.IsWindowsPhone = true;
        }
    }
}
