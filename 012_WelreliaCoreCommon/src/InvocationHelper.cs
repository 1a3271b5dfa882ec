/*
 * Calls every handler of a multicast delegate with the given arguments; a handler whose target is
 * a control (ISynchronizeInvoke) that needs marshalling is called on the target's thread.
 */
using System;
using System.ComponentModel;

namespace Welrelia.Core.Common
{
    public static class InvocationHelper<T> where T : class
    {
        public static void Invoke(T multicastDelegate, object[] args)
        {
            Delegate del = multicastDelegate as Delegate;
            if (del == null)
            {
                return;
            }
            foreach (Delegate handler in del.GetInvocationList())
            {
                ISynchronizeInvoke target = handler.Target as ISynchronizeInvoke;
                if (target != null && target.InvokeRequired)
                {
                    target.Invoke(handler, args);
                }
                else
                {
                    handler.DynamicInvoke(args);
                }
            }
        }
    }
}
