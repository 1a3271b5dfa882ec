/*
 * Holds one typed value shared by the ports linked to it. A change stamps the value with a new
 * DataId, tells the linked ports which port made it, and, unless the sequencer controls the
 * buffers, fires the Changed event at once; under the sequencer that waits for Activate.
 */
using System;

namespace Butler.Project.Data
{
    [Serializable]
    public class DataBuffer<T> : AbstractDataBuffer
    {
        public delegate void DataChangedHandler(DataBuffer<T> db, AbstractPort source);

        [field: NonSerialized()]
        public event DataChangedHandler DataChanged;

        public DataBuffer(string name)
            : base(name)
        {
        }

        public T Data { get; private set; }

        public void Change(T newValue, bool isRoot, AbstractPort source)
        {
            Data = newValue;
            DataId.Update();
            ChangingPort = source;
            DataValid = true;
            IsChanged = true;

            DataChangedHandler dataChanged = DataChanged;
            if (dataChanged != null)
            {
                dataChanged(this, source);
            }

            if (!IsSequencerControlled)
            {
                Activate();
            }
        }

        public override void Activate()
        {
            if (IsChanged)
            {
                OnChanged();
            }
        }

        public override object UntypedObject
        {
            get { return Data; }
        }

        public override void ChangeUntyped(object obj, bool isRoot)
        {
            Change((T)obj, isRoot, null);
        }
    }
}
