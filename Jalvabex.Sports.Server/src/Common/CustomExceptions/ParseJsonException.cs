using System;

namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    /// <summary>
    /// A reply that is not the JSON expected; Json keeps the raw reply.
    /// </summary>
    public class ParseJsonException : Exception
    {
        public ParseJsonException(string message, string json, Exception inner)
            : base(message, inner)
        {
            Json = json;
        }

        public string Json { get; private set; }
    }
}
