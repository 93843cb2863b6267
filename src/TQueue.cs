using System.Collections.Generic;

/// <summary>
/// A queue that one thread can fill while another drains it: every call takes the lock.
/// </summary>
public class TQueue<T>
{
    private readonly Queue<T> _queue = new Queue<T>();

    public int Count
    {
        get
        {
            lock (_queue)
                return _queue.Count;
        }
    }

    public void Enqueue(T item)
    {
        lock (_queue)
            _queue.Enqueue(item);
    }

    public T Dequeue()
    {
        lock (_queue)
            return _queue.Dequeue();
    }

    public T Peek()
    {
        lock (_queue)
            return _queue.Peek();
    }

    public void Clear()
    {
        lock (_queue)
            _queue.Clear();
    }
}
