/*
 * Fixed-size buffer that keeps the last pushed items, overwriting the oldest. Peek returns the
 * item at Position (0 = oldest kept item) and moves Position on, wrapping after the newest.
 */
namespace Welrelia.Core.Common
{
    public class RingBuffer<T>
    {
        private const int Capacity = 256;
        private readonly T[] mItems = new T[Capacity];
        private int mNext;
        private int mSize;
        private int mPosition;

        public void Push(T item)
        {
            mItems[mNext] = item;
            mNext = (mNext + 1) % Capacity;
            if (mSize < Capacity)
            {
                mSize++;
            }
        }

        public int Size
        {
            get { return mSize; }
        }

        public int Position
        {
            get { return mPosition; }
            set { mPosition = value; }
        }

        public T Peek()
        {
            int oldest = (mNext - mSize + Capacity) % Capacity;
            T item = mItems[(oldest + mPosition) % Capacity];
            mPosition = mSize == 0 ? 0 : (mPosition + 1) % mSize;
            return item;
        }
    }
}
