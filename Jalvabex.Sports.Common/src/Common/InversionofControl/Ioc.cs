/*
 * Builds instances of T from the implementation type named by a ResolveAttribute on T. Instance
 * lazily creates and caches one object per closed T. Create builds a fresh object on every call,
 * and neither path touches the cache of the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Jalvabex.Sports.Common.InversionofControl
{
    /// <summary>
    /// 控制反转，依赖注入
    /// </summary>
    public class Ioc<T> where T : class
    {
        private static readonly object lockObject = new object();
        private static T instance = null;
        public Ioc() { }
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each creating one.
        /// </summary>
        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = CreateInstance();
                        }
                    }
                }
                return instance;
            }
        }
        public static T Create()
        {
            return CreateInstance();
        }
        static T  CreateInstance()
        {
            IEnumerable<Attribute> customAttributes=typeof(T).GetTypeInfo().GetCustomAttributes(false).Cast<Attribute>();
            // SingleOrDefault throws if T carries more than one ResolveAttribute. A missing
            // attribute gives null and is reported as an ArgumentException.
            var resolveAttribute= customAttributes.SingleOrDefault(c => c is ResolveAttribute) as ResolveAttribute;
            if (resolveAttribute == null)
            {
                throw new ArgumentException(string.Format("Type:{0} Resolve attribute can't find.",typeof(T).Name));
            }
            try
            {
                // Activator.CreateInstance needs a public parameterless constructor on
                // resolveAttribute.Type. If that type does not implement T, the failed cast is
                // rethrown as an ArgumentException that wraps it.
                return (T)Activator.CreateInstance(resolveAttribute.Type);
            }
            catch (InvalidCastException exception)
            {
                throw new ArgumentException(string.Format("Ioc error: class {0} should Impement interface {1}", resolveAttribute.Type.Name, typeof(T).Name), exception);
            }
        }
    }
}
