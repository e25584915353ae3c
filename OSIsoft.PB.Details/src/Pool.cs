/*
 * Keeps freed T instances on a stack so Get can reuse them instead of constructing new ones, with
 * both calls sharing one lock.
 */
using System.Collections.Generic;

namespace PB.Details
{
    public class Pool<T> where T : new()
    {
        private Stack<T> _items = new Stack<T>();
        private object _sync = new object();

        public T Get()
        {
            lock (_sync)
            {
                if (_items.Count == 0)
                {
                    return new T();
                }
                return _items.Pop();
            }
        }

        public void Free(T item)
        {
            lock (_sync)
            {
                // The most recently freed item is handed out first.
                _items.Push(item);
            }
        }
    }
}
