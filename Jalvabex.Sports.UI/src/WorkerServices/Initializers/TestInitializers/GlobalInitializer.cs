/*
 * Start-up runs in a fixed order: dispatcher, then ClientProvider with an ImageDownloader, then
 * the awaited token, then platform flags and the warning implementation, then the awaited
 * user-info load. GotUserInfoSuccessMessage is sent only after that load, and background tasks are
 * set up last.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Notifications;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Images;
using Jalvabex.Sports.Common.UI.WindowsPhone.Controls.Warning;
using Jalvabex.Sports.Common.Universal;
using Jalvabex.Sports.Domain.Services.Login;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.Cache;
using Jalvabex.Sports.UI.WorkerServices.Initializers.GlobalInitializers;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers.TestInitializers
{
    class GlobalInitializer
    {
        public async Task Init()
        {
            PageHelper.InitDispatcher();
            ClientProvider.init(new ImageDownloader());
            await new TokenInitializer().Init();
           
            new PlatformInitializer().Init();
            new PlatformDifferenceInitializer().Init();
            //硬代码触发登录
            await new LoginServices().InitUserInfo();
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new Jalvabex.Sports.UI.Messages.Settings.GotUserInfoSuccessMessage());
            // Any exception from BackgroundTaskInitializer is swallowed, so Init still completes
            // after the message has been sent.
            try
            {
                await new BackgroundTaskInitializer().Init();
            }
            catch { }
        }
    }
}
