// Stand-in for Android.OS.Looper (Mono.Android): a thread's message loop. PrepareMainLooper makes the calling thread
// the main (UI) thread and installs a SynchronizationContext there, so awaits come back to it; Loop runs the
// messages posted through Handler, each when its time comes, until Quit.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public sealed class Looper
    {
        [ThreadStatic]
        private static Looper t_current;
        private static Looper s_main;

        private readonly object _lock = new object();
        private readonly SortedDictionary<(long Due, long Seq), Action> _messages = new SortedDictionary<(long, long), Action>();
        private readonly Thread _thread;
        private long _seq;
        private bool _quit;

        private Looper()
        {
            _thread = Thread.CurrentThread;
        }

        public static Looper MainLooper => s_main;

        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        public static Looper MyLooper()
        {
            return t_current;
        }

        public static void Prepare()
        {
            if (t_current != null)
            {
                throw new InvalidOperationException("Only one Looper may be created per thread");
            }
            t_current = new Looper();
        }

        public static void PrepareMainLooper()
        {
            Prepare();
            s_main = t_current;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(new Handler(s_main)));
        }

        public static void Loop()
        {
            var looper = t_current ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            while (looper.Next() is Action message)
            {
                try
                {
                    message();
                }
                catch (Exception ex) when (AndroidEnvironment.Raise(ex))
                {
                }
            }
        }

        public void Quit()
        {
            lock (_lock)
            {
                _quit = true;
                Monitor.PulseAll(_lock);
            }
        }

        internal void Enqueue(Action action, long delayMillis)
        {
            lock (_lock)
            {
                _messages.Add((Environment.TickCount64 + Math.Max(0, delayMillis), _seq++), action);
                Monitor.PulseAll(_lock);
            }
        }

        private Action Next()
        {
            lock (_lock)
            {
                while (!_quit)
                {
                    if (_messages.Count > 0)
                    {
                        using var first = _messages.GetEnumerator();
                        first.MoveNext();
                        var wait = first.Current.Key.Due - Environment.TickCount64;
                        if (wait <= 0)
                        {
                            _messages.Remove(first.Current.Key);
                            return first.Current.Value;
                        }
                        Monitor.Wait(_lock, (int)Math.Min(wait, int.MaxValue));
                    }
                    else
                    {
                        Monitor.Wait(_lock);
                    }
                }
                return null;
            }
        }
    }
}
