using System;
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

          
            // Notifications are registered unless access is refused; the phone and Windows 10 grant
            // it under different statuses.
            if (status == BackgroundAccessStatus.Unspecified || status == BackgroundAccessStatus.Denied
                || status == BackgroundAccessStatus.DeniedBySystemPolicy || status == BackgroundAccessStatus.DeniedByUser)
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
