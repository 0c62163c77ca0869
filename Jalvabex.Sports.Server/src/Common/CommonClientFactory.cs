/*
 * Create returns a new CommonClient on every call, never a shared one.
 */
namespace Jalvabex.Sports.Server.Common
{
    public class CommonClientFactory : ICommonClientFactory
    {
        public ICommonClient Create()
        {
            return new CommonClient();
        }
    }
}
