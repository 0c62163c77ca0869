using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// The match shown by the detail page and the label of its follow button.
    /// </summary>
    public class SharedMatchInfoViewModel : BaseViewModel
    {
        private MatchInfoModel currentMatch;
        public MatchInfoModel CurrentMatch
        {
            get { return currentMatch; }
            set
            {
                currentMatch = value;
                NotifyPropertyChange(() => CurrentMatch);
            }
        }

        private string appbarSubscribeLabel;
        public string AppbarSubscribeLabel
        {
            get { return appbarSubscribeLabel; }
            set
            {
                appbarSubscribeLabel = value;
                NotifyPropertyChange(() => AppbarSubscribeLabel);
            }
        }
    }
}
