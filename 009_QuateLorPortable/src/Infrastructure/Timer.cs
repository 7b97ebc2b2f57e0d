/*
 * Runs a callback repeatedly at a fixed interval on the Device timer until stopped. Start bumps a
 * generation counter, and a tick keeps its loop alive only while Started is set and its generation
 * is still the latest. Calling Start again therefore retires the earlier loop at its next tick
 * rather than running two loops.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace QuateLor.Portable.Infrastructure
{
    public class Timer
    {
        private readonly TimeSpan _timeSpan;
        private readonly Action _callback;
        public bool Started;
        private int _generation;

        /// <summary>
        /// Static, so every Timer instance shares one token source, and each constructor call or
        /// Start replaces it for all of them.
        /// </summary>
        private static CancellationTokenSource _cancellationTokenSource;

        public Timer(TimeSpan timeSpan, Action callback)
        {
            _timeSpan = timeSpan;
            _callback = callback;

            _cancellationTokenSource = new CancellationTokenSource();
        }

        public void Start()
        {
            Started = true;
            var generation = ++_generation;

            _cancellationTokenSource = new CancellationTokenSource();
            // The first tick fires one interval after Start, not immediately.
            Device.StartTimer(_timeSpan,
                () =>
                {
                    // Example: Start, Stop, Start within one interval leaves generation 2; the
                    // first loop's tick sees 1 and ends, so only one loop calls back.
                    if (!Started || generation != _generation)
                        return false;

                    _callback.Invoke();
                    return true;
                });
        }

        /// <summary>
        /// The Started flag and the generation taken by Start end the loop; the Device timer never reads the token.
        /// </summary>
        public void Stop()
        {
            _cancellationTokenSource.Cancel();
            Started = false;
        }
    }
}
