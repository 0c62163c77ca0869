/*
 * Declares a check of a numeric result code with an optional message; the attribute names
 * ServerVerifyImp as its implementation.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Common.Jalvabex.CustomExceptions;

namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    [ResolveAttribute(typeof (ServerVerifyImp))]
    public interface IJsonVerifyer
    {
        void Verify(int code, string errorMsg = null);
    }
}
