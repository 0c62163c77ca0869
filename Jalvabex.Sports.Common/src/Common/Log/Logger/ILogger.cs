/*
 * Contract for logging either a plain message or an exception.
 */
using System;

namespace Jalvabex.Sports.Common.Log.Logger
{
    interface ILogger
    {
        void Log(string message);

        void Log(Exception exception);
    }
}
