using Jalvabex.Sports.Common.Device.Specific;
using Jalvabex.Sports.Common.Log.DeviceLog;
using Jalvabex.Sports.Common.Monitor;
using Jalvabex.Sports.Common.Storage.Specific;
using Jalvabex.Sports.UI.WorkerServices.Initializers.TestInitializers;


namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    /// <summary>
    /// 应用程序初始化器
    /// </summary>
    public class ApplicationInitializer 
    {
        public void Init( )
        {
            // Global setup runs first so exception handling is set up on top of it.
            var inittor = new GlobalInitializer();
            inittor.Init();

            new ExceptionInitializer().Init();
        }
    }
}
