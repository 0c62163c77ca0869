/*
 * Fallback handler keyed on the base Exception type. It shows a no-network warning when the
 * message names either network exception. For any other exception of a more specific type, it
 * pauses an attached debugger.
 */
using System;
using Jalvabex.Sports.Common.Exceptions;
using Jalvabex.Sports.Common.UI;


namespace Jalvabex.Sports.UI.WorkerServices.Exceptions.Handlers
{
    class GeneralExceptionHandler:IExceptionHandler
    {
        int logIndex = 1;

        public Type ExceptionType
        {
            get { return typeof(Exception); }
        }

        string GetLogIndex()
        {
            // Seconds since midnight followed by the counter as text, so 3661 seconds with counter
            // 2 gives "36612".
            string index = (Int32)(DateTime.Now.TimeOfDay.TotalSeconds) + logIndex.ToString();
            logIndex++;
            return index;
        }

        public async void Handle(Exception e)
        {
            if (e.Message.Contains("NetworkBrokenNotFoundException") || e.Message.Contains("NetworkBrokenNotFound2Exception"))
            {
                NormalWarning.ShowNegligible("无网络，请检查网络之后重试");
            }
            else if (e.GetType().ToString() != typeof(Exception).ToString())
            {
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }

        
        }
    }
}
