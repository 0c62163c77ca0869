/*
 * Base type for the network failure exceptions. Its copying constructor takes the other instance's
 * message and keeps that instance as InnerException.
 */
using System;

namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    public class NetworkBrokenException : Exception
    {
        public NetworkBrokenException(NetworkBrokenException exception)
            : base(exception.Message, exception)
        {
        }

        public NetworkBrokenException() { }
    }
}
