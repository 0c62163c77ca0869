/*
 * Concrete news detail view model; all its behaviour comes from SharedNewsDetailsViewModel.
 */
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels
{
    public class NewsDetailsViewModel : SharedNewsDetailsViewModel
    {
        public NewsDetailsViewModel()
        {

        }

    }
}
