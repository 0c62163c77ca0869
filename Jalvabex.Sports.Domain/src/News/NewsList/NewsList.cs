/*
 * Top-level news list holding an edit-time string and an array of categories.
 */
namespace Jalvabex.Sports.Domain.News.NewsList
{
    public class NewsList
    {
       public string LastEditTime {
            get; 
            set; 
        }

       public NewsCategories[] Results {
           get; 
           set; 
       }
    }
}
