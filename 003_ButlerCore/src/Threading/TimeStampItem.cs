using System;

namespace Butler.Core.Threading
{
    /// <summary>
    /// An item of a <see cref="TimeStampQueue&lt;T&gt;"/>: handled not before its time stamp
    /// </summary>
    public class TimeStampItem<T>
    {
        public TimeStampItem(DateTime timeStamp, T item)
        {
            TimeStamp = timeStamp;
            Item = item;
        }

        public DateTime TimeStamp { get; private set; }

        public T Item { get; private set; }
    }
}
