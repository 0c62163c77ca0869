/*
 * Matches NetworkBrokenCanceledException with an empty Handle, so such exceptions produce no
 * warning or any other effect.
 */
using System;
using Jalvabex.Sports.Common.Exceptions;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.WorkerServices.Exceptions.Handlers
{
    class NetworkBrokenCanceledExceptionHandler : IExceptionHandler
    {


        public Type ExceptionType
        {
            get { return typeof(NetworkBrokenCanceledException); }
        }

        public void Handle(Exception e)
        {
        }
    }
}
