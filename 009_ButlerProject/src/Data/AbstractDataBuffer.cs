/*
 * Provides the common base for data buffers that carry values between ports of a connection. Each
 * buffer adds itself to the shared DataManager list on construction and takes itself out again in
 * Dispose. It holds an identity, a data id and flags for change and validity. Subclasses supply
 * the typed data through Activate, UntypedObject and ChangeUntyped, then call OnChanged to notify
 * subscribers of the Changed event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using Butler.WSContracts;

namespace Butler.Project.Data
{
    // This is the class that all of the specific data classes should derive from.
    [Serializable]
    public abstract class AbstractDataBuffer
    {
        /// <summary>
        /// The handler is passed the buffer that changed, so one subscriber can serve many buffers.
        /// </summary>
        public delegate void ChangedHandler(AbstractDataBuffer db);

        // This event is fired when the data in this databuffer has been changed. This
        // is either because this buffer is on the receiving or the sending end of the
        // connection.
        [field: NonSerialized()]
        public event ChangedHandler Changed;  // an event called whenever the data has changed

        // Activates the data buffer so that it populates the  in its untyped port
        // if and only if the dataIsChanged flag has been raised.
        public abstract void Activate();
        // Get the untyped reference to the data
        public abstract Object UntypedObject { get; }
        // Change out the data for a specified unknown type of data 
        public abstract void ChangeUntyped(Object obj, bool isRoot);  // the object better be of the correct type ...

        /// <summary>
        /// This value is static and shared by every buffer; the static constructor starts it at
        /// false.
        /// </summary>
        public static bool IsSequencerControlled { get; set; }

        static AbstractDataBuffer() 
        {
            IsSequencerControlled = false;
        }

        /// <summary>
        /// Every new buffer starts as unchanged and not valid. The name becomes its WSIdentifier,
        /// and it gets a fresh DataId and its own PortManager.
        /// </summary>
        public AbstractDataBuffer(string name)
        {
            Ports = new PortManager(null);  // null durring construction so create one
            IsChanged = false;
            DataManager.Instance.DataBuffers.Add(this);
            this.Id = new WSIdentifier(name);
            this.DataId = new DataId();
            DataValid = false;
        }
        

        /// <summary>
        /// The finalizer only routes through Dispose, so removal from the manager follows the same
        /// path either way.
        /// </summary>
        ~AbstractDataBuffer() 
        {
            this.Dispose();
        }

        /// <summary>
        /// The Contains check makes a repeated call do nothing, for example when Dispose runs
        /// directly and again from the finalizer.
        /// </summary>
        public void Dispose()
        {
            if (DataManager.Instance.DataBuffers.Contains(this))
            {
                DataManager.Instance.DataBuffers.Remove(this);
            }

        }
        // -----------------------------------------------------------------------------------------
        // This placeholds for all Port Managers in the program
        public PortManager Ports { get; private set; }

        /////////////////////////////////////////////////////////////////////////////////////////////
        // data each dataBuffer knows about 
        /////////////////////////////////////////////////////////////////////////////////////////////

        // keeps track if this data buffer contains valid untyped data that can be given ot the ports
        public bool IsDirty { get; protected set; }

        // Memorizes the last activation passed to it.  Clears the IsDirty flag when IsDirty isn't set, but 
        // the cuurent entity hasn't been pulled from the buffer yet
        public bool DataValid { get; protected set; }

        /// <summary>
        /// The constructor assigns a fresh DataId, but the public setter lets callers replace it.
        /// </summary>
        public DataId DataId { get; set; }

        // Once activated, the buffer fires it's change handler if and only if the data has been changed since the
        // last activate. The Changed flag is intended to be cleared by the handler that handles the change after
        // it has pulled out the the new data.  
        public bool IsChanged { get; set; }

        // This is a disposable record of which port was changed so that the buffer can put the
        // correct piece of data in the UntypedPort
        public AbstractPort ChangingPort { get; protected set; }
        // ------------------------------------------------------------------------------------------

        // a generic way of enabling the buffer (default is no behavior at all)
        public virtual void Enable()
        {  }

        /// <summary>
        /// Subclasses call this after their data has been updated. With no subscribers, it does
        /// nothing. Because Changed is not serialized, a deserialized buffer has no subscribers
        /// until they attach again.
        /// </summary>
        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this); // fire the event to anyone who is interested
            }
        }

        public WSIdentifier Id { get; set; }
    }
}
