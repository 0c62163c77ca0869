/*
 * Handles NetworkBrokenNotFound2Exception by showing a no-network warning that asks the user to
 * check the connection and retry; the exception itself is not inspected.
 */
using Jalvabex.Sports.Common.Exceptions;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using System;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.WorkerServices.Exceptions.Handlers
{
    class NetworkBrokenNotFound2ExceptionHandler : IExceptionHandler
    {


        public Type ExceptionType
        {
            get { return typeof(NetworkBrokenNotFound2Exception); }
        }

        public void Handle(Exception e)
        {
            NormalWarning.ShowNegligible("无网络，请检查网络之后重试");
        }
    }
}
