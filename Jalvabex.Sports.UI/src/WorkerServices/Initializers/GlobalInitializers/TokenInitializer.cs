using Jalvabex.Sports.Domain.Services.Settings;
using System;
using System.Threading.Tasks;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers.GlobalInitializers
{
    public class TokenInitializer
    {
        /// <summary>
        /// The token is ready when the returned task completes.
        /// </summary>
        public async Task Init()
        {
            await new TokenProvider().Init();
        }
    }
}
