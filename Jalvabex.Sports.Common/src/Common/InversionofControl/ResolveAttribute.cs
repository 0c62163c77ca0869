using System;

namespace Jalvabex.Sports.Common.InversionofControl
{
    /// <summary>
    /// Names the class that Ioc&lt;T&gt; creates for the interface it is put on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public class ResolveAttribute : Attribute
    {
        public ResolveAttribute(Type type)
        {
            this.Type = type;
        }

        public Type Type { get; private set; }
    }
}
