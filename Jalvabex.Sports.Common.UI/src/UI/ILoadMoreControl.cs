/*
 * Declares a load-more control contract with two parameterless calls, Normal and ReachLoadMore.
 */
namespace Jalvabex.Sports.UI
{
	public interface ILoadMoreControl
	{
		void Normal();
		void ReachLoadMore();
	}
}
