using System;
using System.Collections.Generic;

namespace Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle
{
    /// <summary>
    /// A style provider serves the data provider types it lists.
    /// </summary>
    public abstract class BaseStyleProvider
    {
        protected List<Type> HandleDataProviderTypeList = new List<Type>();

        public bool CanHandleDataProvider(Type dataProviderType)
        {
            return HandleDataProviderTypeList.Contains(dataProviderType);
        }
    }
}
