/*
 * An exception typed by its fault, whose message is the fault's ErrorMsg.
 */
using System;

namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    public class RestServiceException<T> : Exception where T : FaultBase
    {
        public RestServiceException(T fault) : base(fault.ErrorMsg) { }
    }
}
