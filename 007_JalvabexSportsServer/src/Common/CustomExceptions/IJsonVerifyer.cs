using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Common.CustomExceptions.Imp;

namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    [ResolveAttribute(typeof (VerifyerBase))]
    public interface IJsonVerifyer
    {
        /// <summary>
        /// The message defaults to null, so callers may pass only the response code.
        /// </summary>
        void Verify(int code, string errorMsg = null);
    }
}
