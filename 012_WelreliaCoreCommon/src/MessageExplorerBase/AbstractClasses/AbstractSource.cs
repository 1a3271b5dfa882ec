/*
 * Base for message sources. Subscribers register on NewEntry, and each Add call wraps the text in
 * a time-stamped MessageExplorerMessage and passes it to them. Subclasses supply the colours, the
 * ID and the parsing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Welrelia.Core.Common.MessageExplorerBase.Interfaces;
using System.Drawing;

namespace Welrelia.Core.Common.MessageExplorerBase.AbstractClasses
{
    public abstract class AbstractSource : ISource
    {
        private MessageExplorerMessageHandler mNewMessageHandler;

        public abstract Color BackColor
        {
            get;
        }

        public abstract Color ForeColor
        {
            get;
        }

        public abstract String ID
        {
            get;
        }

        public event MessageExplorerMessageHandler NewEntry
        {
            // Synchronized locks on the instance, so handlers added or removed from different
            // threads at the same time are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mNewMessageHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mNewMessageHandler -= value; }
        }

        public void Add(String message, string info)
        {
            // The local copy keeps a concurrent unsubscribe from turning the field null between
            // the check and the call; with no subscribers the message is simply dropped.
            MessageExplorerMessageHandler handler = mNewMessageHandler;
            if (handler != null)
                handler(new MessageExplorerMessage(DateTime.Now, this, message, info));

        }

        public abstract Dictionary<string, string> Parse(String msg);
    }
}
