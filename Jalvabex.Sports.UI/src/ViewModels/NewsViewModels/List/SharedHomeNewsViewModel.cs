/*
 * Base class for paged news loaders. Subclasses implement LoadData against the shared REST service
 * and page counter. InitData resets paging before a fresh load, and SetPageParams lets a subclass
 * take page arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server.Services.News;
using Jalvabex.Sports.Server.Services.News.Imp;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels.List
{
    public abstract class SharedHomeNewsViewModel : BaseViewModel
    {
        public Func<Task> Refresh;
        protected readonly INewsRestServices newsServices = new NewsRestServices();
        protected int pageIndex;


        public abstract Task<IList<NewsListItem>> LoadData();

        public virtual void InitData()
        {
            this.pageIndex = 0;
        }


        /// <summary>
        /// Does nothing here; subclasses that need arguments override it.
        /// </summary>
        public virtual void SetPageParams(object pageParams)
        {

        }
    }
}
