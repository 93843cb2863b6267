// Stand-in for the Cinema Director cutscene plug-in: a Cutscene plays the cutscene items under it
// on the frame loop. Each global event fires once its Firetime is reached; each global action
// starts at its Firetime and ends Duration seconds later. The cutscene ends by itself once its own
// Duration has run. Nothing is animated: the items do their work in Trigger and End.
using System;
using UnityEngine;

namespace CinemaDirector
{
    public class Cutscene : MonoBehaviour
    {
        enum State { Inactive, Playing, Paused }

        /// <summary>Length of the cutscene in seconds.</summary>
        public float Duration;

        State state = State.Inactive;
        float runningTime;
        CutsceneItem[] items;

        /// <summary>Starts the cutscene from its beginning, or resumes it when paused.</summary>
        public void Play()
        {
            if (state == State.Inactive)
            {
                items = GetComponentsInChildren<CutsceneItem>();
                Array.Sort(items, (a, b) => a.Firetime.CompareTo(b.Firetime));
                foreach (CutsceneItem item in items)
                    item.Rewind();
                runningTime = 0f;
            }
            state = State.Playing;
        }

        public void Pause()
        {
            if (state == State.Playing)
                state = State.Paused;
        }

        /// <summary>Ends the cutscene where it is: actions that have started are ended.</summary>
        public void Stop()
        {
            if (state == State.Inactive)
                return;
            state = State.Inactive;
            runningTime = 0f;
            foreach (CutsceneItem item in items)
                item.Halt();
        }

        void Update()
        {
            if (state != State.Playing)
                return;
            runningTime += Time.deltaTime;
            foreach (CutsceneItem item in items)
            {
                item.Reach(runningTime);
                // An item may pause or stop the cutscene; the items after it wait until it plays on.
                if (state != State.Playing)
                    return;
            }
            if (runningTime >= Duration)
                Stop();
        }
    }

    /// <summary>An item on a cutscene's timeline.</summary>
    public abstract class CutsceneItem : MonoBehaviour
    {
        /// <summary>Time in seconds, from the cutscene's start, at which the item fires.</summary>
        public float Firetime;

        internal abstract void Rewind();

        internal abstract void Reach(float time);

        internal virtual void Halt()
        {
        }
    }

    /// <summary>An item that happens once, at its Firetime.</summary>
    public abstract class CinemaGlobalEvent : CutsceneItem
    {
        bool fired;

        public abstract void Trigger();

        internal override void Rewind()
        {
            fired = false;
        }

        internal override void Reach(float time)
        {
            if (fired || time < Firetime)
                return;
            fired = true;
            Trigger();
        }
    }

    /// <summary>An item that starts at its Firetime and ends Duration seconds later.</summary>
    public abstract class CinemaGlobalAction : CutsceneItem
    {
        public float Duration;

        bool started;
        bool ended;

        public abstract void Trigger();

        public abstract void End();

        internal override void Rewind()
        {
            started = false;
            ended = false;
        }

        internal override void Reach(float time)
        {
            if (!started && time >= Firetime)
            {
                started = true;
                Trigger();
            }
            if (started && !ended && time >= Firetime + Duration)
            {
                ended = true;
                End();
            }
        }

        internal override void Halt()
        {
            if (started && !ended)
            {
                ended = true;
                End();
            }
        }
    }

    /// <summary>Where a cutscene item is listed in the editor's menus.</summary>
    public enum CutsceneItemGenre
    {
        GlobalItem
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CutsceneItemAttribute : Attribute
    {
        public CutsceneItemAttribute(string category, string label, CutsceneItemGenre genre)
        {
            Category = category;
            Label = label;
            Genre = genre;
        }

        public string Category { get; }

        public string Label { get; }

        public CutsceneItemGenre Genre { get; }
    }
}
