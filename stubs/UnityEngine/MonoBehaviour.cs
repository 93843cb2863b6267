// Stand-in for the Unity engine's MonoBehaviour, coroutines and yield instructions: not the engine, only what the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Where this behaviour stands in its life (driven by EngineHost).
        internal bool m_Awoken;
        internal bool m_Started;
        // The frame it was added to the scene in, and the last frame whose behaviours it is among (EngineHost.Joins).
        internal int m_AddedFrame, m_JoinedFrame = -1;
        // Its place among the scene's behaviours (0: not one, as a prefab asset's), and whether it is among those that can run (EngineHost.Joins).
        internal int m_Serial;
        internal bool m_Running;
        internal bool m_OnEnableCalled;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<InvokeEntry> m_Invokes = new List<InvokeEntry>();

        public bool useGUILayout { get; set; }

        public static void print(object message) { Debug.Log(message); }

        // Runs the routine to its first yield now, then on the frame loop; null when the game object is inactive.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine, null);
            m_Coroutines.Add(co);
            EngineHost.Joins(this);
            co.Step();
            return co;
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
            Coroutine co = StartCoroutine(routine);
            if (co != null) co.m_MethodName = methodName;
            return co;
        }

        [Obsolete("StartCoroutine_Auto has been deprecated. Use StartCoroutine instead (UnityUpgradable) -> StartCoroutine([mscorlib] System.Collections.IEnumerator)", false)]
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_Coroutines.ToArray())
                if (co.m_Routine == routine) co.Stop();
        }
        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.Stop();
        }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in m_Coroutines.ToArray())
                if (co.m_MethodName == methodName) co.Stop();
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_Coroutines.ToArray()) co.Stop();
        }

        // Calls the named method after time seconds (and then every repeatRate seconds).
        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new InvokeEntry(methodName, Time.time + Mathf.Max(0f, time), -1f));
            EngineHost.Joins(this);
        }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0.00001f && repeatRate != 0f) throw new UnityException("Invoke repeat rate has to be larger than 0.00001F)");
            m_Invokes.Add(new InvokeEntry(methodName, Time.time + Mathf.Max(0f, time), repeatRate));
            EngineHost.Joins(this);
        }
        public void CancelInvoke() { m_Invokes.Clear(); }
        public void CancelInvoke(string methodName) { m_Invokes.RemoveAll(e => e.MethodName == methodName); }
        public bool IsInvoking() { return m_Invokes.Count > 0; }
        public bool IsInvoking(string methodName) { return m_Invokes.Exists(e => e.MethodName == methodName); }
    }

    internal sealed class InvokeEntry
    {
        public readonly string MethodName;
        public float Due;
        public readonly float Rate;

        public InvokeEntry(string methodName, float due, float rate)
        {
            MethodName = methodName;
            Due = due;
            Rate = rate;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    // A yield that waits while keepWaiting is true; a coroutine steps it as a nested routine.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_WaitUntil;

        public WaitForSecondsRealtime(float time) { m_WaitUntil = Time.realtimeSinceStartup + time; }

        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_WaitUntil; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }

        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }

        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    // A running routine: a stack of enumerators (a yielded IEnumerator runs nested) and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Waiting;
        float m_WaitUntil;
        // A yield resumes on a later frame than the one it was made in (except at the end of that frame).
        int m_YieldFrame = -1;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }

        // Whether the routine waits for the end of the frame (or a fixed step) rather than the next frame.
        internal bool WaitsForEndOfFrame { get { return m_Waiting is WaitForEndOfFrame; } }
        internal bool WaitsForFixedUpdate { get { return m_Waiting is WaitForFixedUpdate; } }

        // Whether what the routine yielded still holds it back.
        bool Blocked()
        {
            object w = m_Waiting;
            if (m_YieldFrame == Time.frameCount && !(w is WaitForEndOfFrame)) return true;
            if (w == null) return false;
            if (w is WaitForSeconds) return Time.time < m_WaitUntil;
            Coroutine other = w as Coroutine;
            if (other != null) return !other.m_Done;
            AsyncOperation op = w as AsyncOperation;
            if (op != null) return !op.isDone;
            return false;
        }

        // Resumes the routine if nothing holds it back, up to its next yield.
        internal void Step()
        {
            if (m_Done || Blocked()) return;
            m_Waiting = null;
            while (m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_Done) return;
                if (!more)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    if (top is CustomYieldInstruction)
                    {
                        m_YieldFrame = Time.frameCount;
                        return;
                    }
                    m_Stack.Push(nested);
                    // A yield instruction (WWW, WaitUntil ...) is first asked on a later frame; a routine runs now.
                    if (nested is CustomYieldInstruction)
                    {
                        m_YieldFrame = Time.frameCount;
                        return;
                    }
                    continue;
                }
                if (top is CustomYieldInstruction)
                {
                    m_YieldFrame = Time.frameCount;
                    return;
                }
                m_Waiting = y;
                m_YieldFrame = Time.frameCount;
                WaitForSeconds wfs = y as WaitForSeconds;
                if (wfs != null) m_WaitUntil = Time.time + wfs.m_Seconds;
                return;
            }
            Stop();
        }
    }
}
