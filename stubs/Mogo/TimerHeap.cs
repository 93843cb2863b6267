// Stand-in for the Mogo utility library's timers (Mogo.Util.TimerHeap and FrameTimerHeap).
// AddTimer(delay, interval, handler) runs handler once delay milliseconds have passed, then every
// interval milliseconds while interval is above 0; it returns an id above 0 for DelTimer. Timers
// only fire inside Tick, which the game calls from its frame loop. TimerHeap counts real time,
// FrameTimerHeap the game's scaled frame time.
using System;
using System.Collections.Generic;

namespace Mogo.Util
{
    public class TimerHeap : Timers<RealClock>
    {
    }

    public class FrameTimerHeap : Timers<FrameClock>
    {
    }

    public interface IClock
    {
        /// <summary>Milliseconds.</summary>
        double Now();
    }

    public struct RealClock : IClock
    {
        public double Now() { return UnityEngine.Time.realtimeSinceStartup * 1000.0; }
    }

    public struct FrameClock : IClock
    {
        public double Now() { return UnityEngine.Time.time * 1000.0; }
    }

    /// <summary>
    /// The timers of one clock (TimerHeap and FrameTimerHeap each have their own), ordered by due
    /// time in milliseconds. Timers due at the same time fire in the order they were added.
    /// </summary>
    public class Timers<TClock> where TClock : struct, IClock
    {
        sealed class Timer
        {
            public uint id;
            public double due;
            public int interval;
            public Action handler;
        }

        static readonly PriorityQueue<Timer, (double, ulong)> heap = new PriorityQueue<Timer, (double, ulong)>();
        static readonly Dictionary<uint, Timer> live = new Dictionary<uint, Timer>();
        static uint lastId;
        static ulong order;

        public static uint AddTimer(uint start, int interval, Action handler)
        {
            if (++lastId == 0)
                lastId = 1;
            var timer = new Timer { id = lastId, due = default(TClock).Now() + start, interval = interval, handler = handler };
            live[timer.id] = timer;
            Push(timer);
            return timer.id;
        }

        public static void DelTimer(uint timerId)
        {
            live.Remove(timerId);
        }

        public static void Tick()
        {
            double time = default(TClock).Now();
            Timer timer;
            while (heap.TryPeek(out timer, out var key) && key.Item1 <= time)
            {
                heap.Dequeue();
                // A timer deleted before it came due is dropped here.
                if (!live.ContainsKey(timer.id))
                    continue;
                if (timer.interval > 0)
                {
                    timer.due += timer.interval;
                    Push(timer);
                }
                else
                {
                    live.Remove(timer.id);
                }
                if (timer.handler != null)
                    timer.handler();
            }
        }

        static void Push(Timer timer)
        {
            heap.Enqueue(timer, (timer.due, order++));
        }
    }
}
