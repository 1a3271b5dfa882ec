/*
 * Replaces each new instance of the attributed class with a transparent proxy from
 * WelreliaClassLoggingProxy, which wraps the real object built by the base CreateInstance.
 */
using System;
using System.Runtime.Remoting.Proxies;

namespace Welrelia.Core.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WelreliaClassLoggingAttribute : ProxyAttribute 
    {
        public override MarshalByRefObject
          CreateInstance(Type t)
        {
            MarshalByRefObject target = base.CreateInstance(t);
            RealProxy proxy = new WelreliaClassLoggingProxy(target, t);
            return (MarshalByRefObject)proxy.GetTransparentProxy();
        }
    }
}
