/*
 * Pairs a model label with an array of news list items; the array starts null.
 */
namespace Jalvabex.Sports.Domain.News.NewsList
{
    public class NewsCategories
    {
        public string Model
        {
            get;
            set;
        }

        public NewsListItem[] ResultsItemList
        {
            get;
            set;
        }
    }
}
