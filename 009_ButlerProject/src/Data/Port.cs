/*
 * Connects a typed port to any number of shared data buffers. Writes, whether typed or text, go to
 * every linked buffer, and text is first turned into the port's type by a parser built on first
 * use. Reads return the value of the linked buffer with the newest data stamp. Links are kept on
 * both sides, in the port's list and in each buffer's Ports list, so Link and UnLink should be
 * used rather than editing either list. With change handling switched on, the port also listens to
 * its buffers and passes changes made by other sources to OnDataBufferDataChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Butler.Core.ErrorHandling;
using Butler.Project.ServiceDescription;
using Butler.Project.TypeInfo;
using Butler.WSContracts;
using Butler.WSContracts.Communication;
using Butler.WSContracts.TypeInfo;


namespace Butler.Project.Data
{
    /// <summary>
    /// Input to or Output from a <see cref="IDeviceService">Device Service</see>
    /// </summary>
    /// <typeparam name="TYPE">the Port's datatype</typeparam>
    [Serializable]
    public class Port<TYPE> : AbstractPort
    {
        /// <summary>
        /// Set once at construction. When false, linking never subscribes to buffer change events
        /// and OnDataBufferDataChanged is never called.
        /// </summary>
        private bool mHandleDateBufferDataChanged;

        /// <summary>
        /// our <see cref="DataBuffer<TYPE>"/>
        /// </summary>
        private List<DataBuffer<TYPE>> mDataPoint;

        /// <summary>
        /// Built on the first text write from the port's type info at that moment and reused
        /// afterwards, so later changes to that type info do not reach it.
        /// </summary>
        private Parser<TYPE> mParser;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="humanId">description or ID</param>
        /// <param name="parent">back reference pointer if needed</param>
        /// <param name="direction">being an input or output port</param>
        /// <param name="typeInfo">a description of the port's type</param>
        public Port(String humanId, IHierarchy parent, PortDirection direction, WSTypeInfo typeInfo, bool handleChangedEvent)
            : base(humanId, parent)
        {
            mDataPoint = new List<DataBuffer<TYPE>>();
            WSObject.Direction = direction;
            WSObject.DataType = typeInfo;
            WSObject.DataType.ServerType = typeof(TYPE).ToString();
            this.mHandleDateBufferDataChanged = handleChangedEvent;
        }

        public Port(String humanId, IHierarchy parent, PortDirection direction, WSTypeInfo typeInfo)
            : this(humanId, parent, direction, typeInfo, false)
        { }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="humanId">description or ID</param>
        /// <param name="parent">back reference pointer if needed</param>
        /// <param name="direction">being an input or output port</param>
        public Port(String humanId, IHierarchy parent, PortDirection direction)
            : this(humanId, parent, direction, new WSTypeInfo())
        { }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="humanId">description or ID</param>
        /// <param name="parent">back reference pointer if needed</param>
        public Port(String humanId, IHierarchy parent)
            : this(humanId, parent, PortDirection.Undefined, new WSTypeInfo())
        { }

        public List<DataBuffer<TYPE>> DataBuffer
        {
            get { return mDataPoint; }
        }

        public override List<AbstractDataBuffer> AbstractDataBuffer
        {
            get
            {
                // Returns a fresh list on each call, so adding to or removing from it does not
                // link or unlink anything.
                List<AbstractDataBuffer> ret = new List<AbstractDataBuffer>();
                foreach (DataBuffer<TYPE> data in DataBuffer)
                {
                    ret.Add((AbstractDataBuffer)data);
                }

                return ret;
            }
        }

        public void Link(DataBuffer<TYPE> db)
        {
            // Linking a buffer that is already linked does nothing, so no duplicate entry or
            // second event subscription arises.
            if (!DataBuffer.Contains(db))
            {
                OnDataBufferChanged(db, null);
                DataBuffer.Add(db);
                db.Ports.Add(this);
            }
        }

        public void UnLink(DataBuffer<TYPE> db)
        {
            // Unsubscribes and removes on both sides even if the buffer was not linked, in which
            // case List.Remove just returns false.
            OnDataBufferChanged(null, db);

            DataBuffer.Remove(db);
            db.Ports.Remove(this);
        }

        public override void ExChangeUntypedDataBuffer(List<AbstractDataBuffer> newDataBuffer)
        {
            // UnLink removes the entry, so index 0 always names the next buffer and the loop ends
            // when the list is empty.
            while (DataBuffer.Count > 0)
            {
                UnLink(DataBuffer[0]);
            }

            foreach (AbstractDataBuffer adb in newDataBuffer)
            {
                Link(adb as DataBuffer<TYPE>);
            }
        }

        public virtual TYPE Data
        {
            get
            {
                // With no buffers the type's default is returned, for example 0 for int or null
                // for a reference type.
                switch (DataBuffer.Count)
                {
                    case 0:
                        return default(TYPE);

                    case 1:
                        return DataBuffer[0].Data;

                    default:
                        DataBuffer<TYPE> latest = null;
                        foreach (DataBuffer<TYPE> db in DataBuffer)
                        {
                            if (latest == null)
                            {
                                latest = db;
                            }

                            // Newer is a strict greater-than on the stamps, so among equal stamps
                            // the first listed buffer wins. With stamps 3, 7 and 7, the second
                            // buffer is returned.
                            if (db.DataId.Newer(latest.DataId))
                            {
                                latest = db;
                            }
                        }

                        return latest.Data;
                }
            }
        }

        public override object UntypedData
        {
            get { return Data; }
        }

        /// <summary>
        /// Passes this port as the source, so its own change handler ignores the resulting events.
        /// </summary>
        public void Change(TYPE newValue, bool isRoot)
        {
            foreach (DataBuffer<TYPE> db in DataBuffer)
            {
                db.Change(newValue, isRoot, this);
            }
        }

        public override void ChangeUntyped(object data, bool isRoot)
        {
            Change((TYPE)data, isRoot);
        }

        public override void ChangeRoot(string data, bool isRoot)
        {
            // A null source means the handler of every listening port, this one included, treats
            // the change as coming from elsewhere.
            Change(data, isRoot, null);
        }

        public override void Change(string strVal, bool isRoot, AbstractPort source)
        {
            TYPE val;
            try
            {
                if (mParser == null)
                {
                    WSTypeInfo wst = WSObject.DataType;
                    mParser = new Parser<TYPE>(wst);
                }

                // A parse failure leaves through the parser's exception, and then no buffer is
                // changed.
                val = mParser.Parse(strVal);
            }
            catch
            {
                throw;
            }

            foreach (DataBuffer<TYPE> db in DataBuffer)
            {
                db.Change(val, isRoot, source);
            }
        }

        public override void Change(string strVal, bool isRoot)
        {
            Change(strVal, isRoot, this);
        }

        public override AbstractDataBuffer AttachNewDatabuffer(String name)
        {
            // The buffer name is this port's unique id, a dot and the given name, so id P and name
            // x give P.x.
            AbstractDataBuffer ns = CreateNewDatabuffer(((ButlerWSObject)WSObject).Identifier.HumanreadableUniqueId + "." + name);
            Link(ns as DataBuffer<TYPE>);

            return ns;
        }

        public override void ConnectAndCreateNewDatabuffer(AbstractPort connectedPort, String newBufferName)
        {
            // Both ports end up linked to the same new buffer. The cast throws if connectedPort
            // has a different data type.
            AbstractDataBuffer ns = AttachNewDatabuffer(newBufferName);
            ((Port<TYPE>)connectedPort).Link(ns as DataBuffer<TYPE>);
        }

        /// <summary>
        /// id is a position in this port's buffer list, not a DataId value. connectedPort joins the
        /// buffer at that position.
        /// </summary>
        public override void ConnectToDataBuffer(AbstractPort connectedPort, int id)
        {
            ((Port<TYPE>)connectedPort).Link(this.DataBuffer[id]);
        }

        public override void DisconnectFromDataBuffer(int id)
        {
            UnLink(DataBuffer[id]);
        }

        public DataBuffer<TYPE> CreateNewDatabuffer(string name)
        {
            return new DataBuffer<TYPE>(name);
        }

        protected void OnDataBufferChanged(DataBuffer<TYPE> newdb, DataBuffer<TYPE> olddb)
        {
            if (! mHandleDateBufferDataChanged) return;

            if (olddb != null)
            {
                olddb.DataChanged -= DataBufferDataChangedHandler;
            }

            if (newdb != null)
            {
                newdb.DataChanged += DataBufferDataChangedHandler;
            }
        }

        /// <summary>
        /// Ignores changes this port made itself, so it does not react to its own writes.
        /// </summary>
        protected virtual void DataBufferDataChangedHandler(DataBuffer<TYPE> db, AbstractPort source)
        {
            if (source == this)
            {
                return;
            }

            OnDataBufferDataChanged(db);
        }

        protected virtual void OnDataBufferDataChanged(DataBuffer<TYPE> db)
        { }
    }
}
