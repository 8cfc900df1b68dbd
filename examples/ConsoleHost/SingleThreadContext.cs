using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// The main thread's context: continuations posted to it wait in a queue until Run pumps them,
    /// and the async void methods started on it are counted until they complete.
    /// </summary>
    public sealed class SingleThreadContext : SynchronizationContext
    {
        private readonly Queue<KeyValuePair<SendOrPostCallback, object>> _queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        private readonly object _lock = new object();
        private readonly Thread _thread = Thread.CurrentThread;
        private int _operations;

        /// <summary>
        /// Receives what a pumped callback throws (an async void method's exception lands here).
        /// </summary>
        public Action<Exception> Error { get; set; }

        public bool IsOnThread => Thread.CurrentThread == _thread;

        public override SynchronizationContext CreateCopy() => this;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_lock)
            {
                _queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                Monitor.PulseAll(_lock);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsOnThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Post(s => { try { d(s); } finally { done.Set(); } }, state);
                done.Wait();
            }
        }

        public override void OperationStarted()
        {
            lock (_lock)
                _operations++;
        }

        public override void OperationCompleted()
        {
            lock (_lock)
            {
                _operations--;
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Runs the posted work on the calling thread until none is queued, no operation is pending
        /// and the given task (if any) has completed.
        /// </summary>
        public void Run(Task task = null)
        {
            task?.ContinueWith(_ => { lock (_lock) Monitor.PulseAll(_lock); }, TaskScheduler.Default);
            while (true)
            {
                KeyValuePair<SendOrPostCallback, object> work;
                lock (_lock)
                {
                    while (_queue.Count == 0)
                    {
                        if (_operations <= 0 && (task == null || task.IsCompleted))
                            return;
                        Monitor.Wait(_lock);
                    }
                    work = _queue.Dequeue();
                }
                try
                {
                    work.Key(work.Value);
                }
                catch (Exception ex) when (Error != null)
                {
                    Error(ex);
                }
            }
        }
    }
}
