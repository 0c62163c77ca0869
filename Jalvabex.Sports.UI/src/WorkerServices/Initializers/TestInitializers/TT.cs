/*
 * TT declares one settable string property, AA, and nothing else.
 */
namespace Jalvabex.Sports.UI.WorkerServices.Initializers.TestInitializers
{
    public class TT
    {
        public string AA {get;set;}
    }
}
