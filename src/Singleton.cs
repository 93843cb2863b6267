/*
 * Provides one lazily created instance of T for each closed generic type, such as
 * Singleton<Foo>.Instance. The first access builds it with new T(), and later accesses return the
 * same object.
 */
using XLua;

[Hotfix]
public class Singleton<T> where T : new()
{
    private static T instance = default(T);
    public Singleton()
    {

    }

    private static object _lock = new object();
    public static T Instance
    {
        get
        {
            // Double-checked locking: the lock is taken only while no instance exists, and the
            // second check inside the lock stops two racing threads from each creating one.
            if (Singleton<T>.instance == null)
            {
                System.Threading.Monitor.Enter(_lock);
                try
                {
                    if (Singleton<T>.instance == null)
                    {
                        Singleton<T>.instance = new T();
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lock);
                }
            }
            return Singleton<T>.instance;
        }
    }

}
