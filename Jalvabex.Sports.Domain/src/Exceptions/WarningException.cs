/*
 * Exception type that carries only a message, which it passes to the base Exception.
 */
using System;

namespace Jalvabex.Sports.Domain.Exceptions
{
    public class WarningException : Exception
    {
        public WarningException(string msg)
            : base(msg)
        {
        }
    }
}
