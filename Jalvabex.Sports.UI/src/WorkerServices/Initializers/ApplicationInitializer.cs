using System.Threading.Tasks;
using Jalvabex.Sports.UI.WorkerServices.Initializers.TestInitializers;


namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    /// <summary>
    /// 应用程序初始化器
    /// </summary>
    public class ApplicationInitializer 
    {
        public async Task Init( )
        {
            // Global setup runs first so exception handling is set up on top of it; it is awaited
            // so the token, client and user are ready before the first page loads.
            await new GlobalInitializer().Init();

            new ExceptionInitializer().Init();
        }
    }
}
