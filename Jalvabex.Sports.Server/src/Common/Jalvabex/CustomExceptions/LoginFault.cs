/*
 * Declares two fault types, LoginFault and DefaultFault, that derive from FaultBase and add no
 * members.
 */
using Jalvabex.Sports.Server.Common.CustomExceptions;

namespace Jalvabex.Sports.Server.Common.Jalvabex.CustomExceptions
{
    public class LoginFault : FaultBase
    {
        public LoginFault()
        {
           
        }
    }

    public class DefaultFault : FaultBase { 
    }
}
