/*
 * Base class for view models, taking property change notification from NotifyBaseModel.
 */
using Jalvabex.Sports.Common.UI;

namespace Jalvabex.Sports.UI.ViewModels
{
    public class BaseViewModel : NotifyBaseModel
    {
        public BaseViewModel()
        {
         
        }
    }
}
