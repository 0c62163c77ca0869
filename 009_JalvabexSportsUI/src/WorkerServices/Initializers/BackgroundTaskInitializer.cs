using System.Threading.Tasks;
using Jalvabex.Sports.UI.BackgroundTask;
using Windows.ApplicationModel.Background;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    class BackgroundTaskInitializer
    {
        public async Task Init()
        {
            //请求后台任务访问权
            var status = await BackgroundExecutionManager.RequestAccessAsync();

          
            // Notifications are registered only when real-time connectivity access is granted; any
            // other status skips them silently.
            if (status != BackgroundAccessStatus.AllowedMayUseActiveRealTimeConnectivity)
            {
                return;
            }
            else
            {

                //新版视频通知提示
                new NotificationTask().Register();

            }
        }
    }
}
