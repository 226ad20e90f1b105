/*
 * Keeps at most the given number of items: each Enqueue adds the item, then drops the oldest ones
 * until the count fits the limit again.
 */
using System.Collections.Generic;


namespace WelreTia.Flows
{
    public class FixedSizeQueue<T> : Queue<T>
    {
        private readonly int _maxSize;

        public FixedSizeQueue(int maxSize) :  base()
        {
            _maxSize = maxSize;
        }

        public new void Enqueue(T item)
        {
            base.Enqueue(item);
            while (this.Count > _maxSize)
            {
                this.Dequeue();
            }
        }
    }
}
