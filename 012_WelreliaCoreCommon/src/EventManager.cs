/*
 * Keeps the delegate passed to its constructor in a private field.
 */
using System;

namespace Welrelia.Core.Common
{
    public class EventManager
    {
        private Delegate mDelegate;
        public EventManager(Delegate d)
        {
            mDelegate = d;
        }
        public void Attach(EventHandler Handler)
        {
        }
    }
}
