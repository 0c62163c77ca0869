using System.Collections.Generic;
using System.Collections.ObjectModel;
using Jalvabex.Sports.Domain.News.CommentModel;

namespace Jalvabex.Sports.UI.ViewModels.CommentViewModels
{
    /// <summary>
    /// One group of the comment list (hot or latest), under its title.
    /// </summary>
    public class CommentCategoryList : ObservableCollection<CommentItem>
    {
        public CommentCategoryList(string title, IEnumerable<CommentItem> comments)
            : base(comments)
        {
            Title = title;
        }

        public string Title { get; private set; }
    }
}
