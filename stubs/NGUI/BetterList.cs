// Stand-in for NGUI's BetterList<T>: a list over a bare array, read by index up to its size.
public class BetterList<T>
{
    public T[] buffer = new T[0];
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }
}
