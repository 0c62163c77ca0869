/*
 * A web exception that carries a numeric fault code and a message.
 */
using System.Net;

namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    public class FaultBase : WebException
    {
        public int Code { get; set; }

        public string ErrorMsg { get; set; }
    }
}
