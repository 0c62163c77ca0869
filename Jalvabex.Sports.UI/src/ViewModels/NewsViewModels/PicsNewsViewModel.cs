/*
 * Concrete picture news view model, using the shared behaviour unchanged.
 */
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels
{
    public class PicsNewsViewModel : SharedPicsNewsViewModel
    {}
}
