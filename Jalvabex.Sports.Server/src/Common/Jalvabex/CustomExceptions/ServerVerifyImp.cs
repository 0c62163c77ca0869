/*
 * Checks a server response code. Zero returns silently; any other code goes to VerifyerBase's
 * Throw, together with its optional message, with FaultBase as the type argument.
 */
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Server.Common.CustomExceptions.Imp;

namespace Jalvabex.Sports.Server.Common.Jalvabex.CustomExceptions
{
    public class ServerVerifyImp:VerifyerBase,IJsonVerifyer
    {
        public void Verify(int code, string errorMsg = null)
        {

            if (code != 0)
            {
                Throw<FaultBase>(code, errorMsg);
            }
        }
    }
}
