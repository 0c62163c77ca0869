/*
 * Passes a new NormalWarningInternal instance to the static NormalWarning.Init each time Init is
 * called.
 */
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.WindowsPhone.Controls.Warning;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers.GlobalInitializers
{
    public class PlatformDifferenceInitializer
    {
        public void Init()
        {
            NormalWarning.Init(new NormalWarningInternal());
        }
    }
}
