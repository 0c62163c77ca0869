namespace Jalvabex.Sports.UI
{
	/// <summary>
	/// <see cref="IRefreshControl"/>
	/// </summary>
	public interface IRefreshControl
	{
		/// <summary>
		/// Pull-to-refresh header states, from idle through threshold reached to released.
		/// </summary>
		void Normal();
		void ReachRefresh();
		void Release();
	}
}
