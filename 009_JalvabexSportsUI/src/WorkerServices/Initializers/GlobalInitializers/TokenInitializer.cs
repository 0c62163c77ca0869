using Jalvabex.Sports.Domain.Services.Settings;
using System;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers.GlobalInitializers
{
    public class TokenInitializer
    {
        /// <summary>
        /// async void: callers cannot await this, so the token may not be ready when Init returns.
        /// </summary>
        public async void Init()
        {
            await new TokenProvider().Init();
        }
    }
}
