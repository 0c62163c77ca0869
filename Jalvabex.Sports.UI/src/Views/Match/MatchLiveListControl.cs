/*
 * Concrete live list control; all behavior comes from SharedMatchLiveListControl.
 */
namespace Jalvabex.Sports.UI.Views.Match
{
    public class MatchLiveListControl : SharedMatchLiveListControl
    {
        public MatchLiveListControl() : base()
        {
        }
    }
}
