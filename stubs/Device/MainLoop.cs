// Stand-in for the phone's platform part: the phone's main (UI) thread. One queue of work and
// timers, run by whoever pumps it, so the app's async code and MessagingCenter stay on one
// thread at a time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace VelvaTro.Device
{
    public sealed class MainLoop : SynchronizationContext
    {
        private static readonly TimeSpan QuietTime = TimeSpan.FromMilliseconds(300);

        private static readonly TimeSpan MaxPumpTime = TimeSpan.FromSeconds(15);

        private readonly object _lock = new object();

        private readonly Queue<(SendOrPostCallback Callback, object State)> _queue = new Queue<(SendOrPostCallback, object)>();

        private readonly List<LoopTimer> _timers = new List<LoopTimer>();

        private readonly AutoResetEvent _signal = new AutoResetEvent(false);

        private readonly Stopwatch _clock = Stopwatch.StartNew();

        private readonly Action<Exception> _onError;

        public MainLoop(Action<Exception> onError)
        {
            _onError = onError;
        }

        /// <summary>
        /// Asked when the queue is empty; returns true when it started more work (the platform
        /// reacting to what the app did, e.g. a new page appearing).
        /// </summary>
        public Func<bool> Idle { get; set; }

        /// <summary>
        /// HTTP requests the app has sent and not yet had answered (see HttpWatch).
        /// </summary>
        public Func<int> PendingRequests { get; set; } = () => 0;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_lock)
            {
                _queue.Enqueue((d, state));
            }

            _signal.Set();
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Run(() => d(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (_lock)
            {
                _timers.Add(new LoopTimer { Due = _clock.Elapsed + interval, Interval = interval, Callback = callback });
            }

            _signal.Set();
        }

        /// <summary>
        /// Runs the action as the main thread would: with this context current, its exception
        /// reported instead of thrown.
        /// </summary>
        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                _onError(ex);
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// Runs queued work and due timers until nothing has happened for QuietTime and no
        /// request is waiting for its answer (nor, with waitForTimers, a timer for its first run,
        /// such as the splash's), or for MaxPumpTime at most.
        /// </summary>
        public void RunUntilQuiet(bool waitForTimers = true)
        {
            var start = _clock.Elapsed;
            var lastWork = start;
            var worked = true;
            while (true)
            {
                // Idle is asked once after each run of work, not on every turn while waiting.
                if (RunOne() || (worked && Idle != null && RunIdle()))
                {
                    lastWork = _clock.Elapsed;
                    worked = true;
                    continue;
                }

                worked = false;
                var now = _clock.Elapsed;
                if (PendingRequests() > 0 || (waitForTimers && HasNewTimer()))
                {
                    // A request's answer comes back as work, so the quiet time starts after it.
                    lastWork = now;
                }

                if (now - lastWork >= QuietTime || now - start >= MaxPumpTime)
                {
                    return;
                }

                _signal.WaitOne(10);
            }
        }

        private bool HasNewTimer()
        {
            lock (_lock)
            {
                return _timers.Exists(t => !t.Ran);
            }
        }

        private bool RunIdle()
        {
            var changed = false;
            Run(() => changed = Idle());
            return changed;
        }

        private bool RunOne()
        {
            SendOrPostCallback callback = null;
            object state = null;
            LoopTimer timer = null;
            lock (_lock)
            {
                if (_queue.Count > 0)
                {
                    (callback, state) = _queue.Dequeue();
                }
                else
                {
                    var now = _clock.Elapsed;
                    timer = _timers.Find(t => t.Due <= now);
                    _timers.Remove(timer);
                }
            }

            if (callback != null)
            {
                Run(() => callback(state));
                return true;
            }

            if (timer != null)
            {
                var again = false;
                Run(() => again = timer.Callback());
                if (again)
                {
                    timer.Ran = true;
                    timer.Due = _clock.Elapsed + timer.Interval;
                    lock (_lock)
                    {
                        _timers.Add(timer);
                    }
                }

                return true;
            }

            return false;
        }

        private sealed class LoopTimer
        {
            public TimeSpan Due;

            public TimeSpan Interval;

            public Func<bool> Callback;

            public bool Ran;
        }
    }
}
