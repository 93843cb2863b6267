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

    /// <summary>
    /// Goes through a copy of the items as they are now.
    /// </summary>
    public IEnumerator<T> GetEnumerator()
    {
        lock (_queue)
            return new List<T>(_queue).GetEnumerator();
    }

    public void Clear()
    {
        lock (_queue)
            _queue.Clear();
    }
}
