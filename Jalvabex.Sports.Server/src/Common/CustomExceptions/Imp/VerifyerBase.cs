/*
 * Builds a fault of type V with the given code and message, then throws it wrapped in
 * RestServiceException<V>.
 */
namespace Jalvabex.Sports.Server.Common.CustomExceptions.Imp
{
    public class VerifyerBase
    {
        public void Throw<V>(int code, string errorMsg)
            where V : FaultBase, new()
        {
            var fault = new V();
            fault.Code = code;
            fault.ErrorMsg = errorMsg;
            throw new RestServiceException<V>(fault);
        }
    }
}
