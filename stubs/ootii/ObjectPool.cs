// Stand-in for com.ootii's ObjectPool: a pool of reusable objects that grows by a fixed step
// when it runs empty.
using System.Collections.Generic;

namespace com.ootii.Collections
{
    public sealed class ObjectPool<T> where T : new()
    {
        readonly Stack<T> free = new Stack<T>();
        readonly int growSize;

        public ObjectPool(int size, int growSize)
        {
            this.growSize = growSize;
            Grow(size);
        }

        /// <summary>Objects in the pool, ready to be allocated.</summary>
        public int Available { get { return free.Count; } }

        /// <summary>Takes an object from the pool; default(T) when the pool is empty and cannot grow.</summary>
        public T Allocate()
        {
            if (free.Count == 0)
                Grow(growSize);
            return free.Count > 0 ? free.Pop() : default(T);
        }

        public void Release(T instance)
        {
            free.Push(instance);
        }

        void Grow(int count)
        {
            for (int i = 0; i < count; i++)
                free.Push(new T());
        }
    }
}
