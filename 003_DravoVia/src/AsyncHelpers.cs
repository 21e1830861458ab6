/*
 * Runs an async delegate to completion on the calling thread. RunSync installs a private
 * SynchronizationContext, posts the delegate to it, and pumps that context's queue until the
 * delegate's finally block posts an end marker. Continuations resumed through the context land in
 * the same queue, so they also run on this thread. A failure recorded through ErrorHappened makes
 * the pump throw an AggregateException. The previous context is restored in every case.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DravoVia
{
    /// <summary>
    /// Provides helpers for async.
    /// </summary>
    public static class AsyncHelpers
    {
        /// <summary>
        /// Queue-backed context whose posted callbacks run only inside BeginMessageLoop, on the
        /// thread that calls it.
        /// </summary>
        private sealed class ExclusiveSynchronizationContext : SynchronizationContext
        {
            /// <summary>
            /// Written only by a callback running inside the loop, which is the same thread that
            /// reads it.
            /// </summary>
            private bool done;
            /// <summary>
            /// Wakes the idle loop. A Set made while the loop is busy stays signalled, so the next
            /// WaitOne returns at once and no post is missed.
            /// </summary>
            private readonly AutoResetEvent workItemsWaiting = new AutoResetEvent(false);
            /// <summary>
            /// Locked in both Post and the loop, because continuations may post from other threads.
            /// </summary>
            private readonly Queue<Tuple<SendOrPostCallback, object>> items = new Queue<Tuple<SendOrPostCallback, object>>();
            private Exception error;

            public Exception InnerException() => error;

            public void ErrorHappened(Exception value) => error = value;

            public override void Send(SendOrPostCallback d, object state)
            {
                // Synchronous dispatch is refused; only queued Post is supported.
                throw new NotSupportedException("We cannot send to our same thread");
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (items)
                {
                    items.Enqueue(Tuple.Create(d, state));
                }

                workItemsWaiting.Set();
            }

            public void EndMessageLoop()
            {
                // Posted rather than set directly, so items already queued run before the loop
                // stops.
                Post(_ => done = true, null);
            }

            public void BeginMessageLoop()
            {
                while (!done)
                {
                    Tuple<SendOrPostCallback, object> task = null;
                    lock (items)
                    {
                        if (items.Count > 0)
                        {
                            task = items.Dequeue();
                        }
                    }
                    if (task != null)
                    {
                        task.Item1(task.Item2);
                        // Checked after each callback. Once the delegate's catch block records an
                        // error, the loop throws before it reaches the queued end marker.
                        if (InnerException() != null) // the method threw an exeption
                        {
                            throw new AggregateException("AsyncHelpers.Run method threw an exception.", InnerException());
                        }
                    }
                    else
                    {
                        // Blocks while the queue is empty until the next Post signals the event.
                        workItemsWaiting.WaitOne();
                    }
                }
            }

            /// <summary>
            /// Returns the same instance, so any copy still posts into this queue.
            /// </summary>
            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        public static void RunSync(Func<Task> task)
        {
            SynchronizationContext oldContext = SynchronizationContext.Current;
            ExclusiveSynchronizationContext syncContext = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(syncContext);
            // The delegate does not start until BeginMessageLoop dequeues this item on the current
            // thread.
            syncContext.Post(async _ =>
            {
                try
                {
                    await task();
                }
                catch (Exception e)
                {
                    syncContext.ErrorHappened(e);
                    throw;
                }
                finally
                {
                    // In finally, so the loop is told to stop on success and on failure alike.
                    syncContext.EndMessageLoop();
                }
            }, null);
            try
            {
                syncContext.BeginMessageLoop();
            }
            finally
            {
                // Restores the caller's context even when the loop throws.
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
        }

        /// <summary>
        /// Same pump as the non-generic overload. The result is written by the posted callback and
        /// returned only after the loop ends normally, so a failure throws instead of returning the
        /// default.
        /// </summary>
        public static T RunSync<T>(Func<Task<T>> task)
        {
            SynchronizationContext oldContext = SynchronizationContext.Current;
            ExclusiveSynchronizationContext syncContext = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(syncContext);
            T ret = default(T);
            syncContext.Post(async _ =>
            {
                try
                {
                    ret = await task();
                }
                catch (Exception e)
                {
                    syncContext.ErrorHappened(e);
                    throw;
                }
                finally
                {
                    syncContext.EndMessageLoop();
                }
            }, null);
            try
            {
                syncContext.BeginMessageLoop();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
            return ret;
        }
    }
}
