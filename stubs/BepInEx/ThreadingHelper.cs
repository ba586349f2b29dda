// Stand-in for BepInEx (not available from a registry): ThreadingHelper.SynchronizingObject (runs queued calls on the game loop).
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using BepInEx.Logging;

namespace BepInEx
{
    public static class ThreadingHelper
    {
        private static readonly GameLoopInvoker Invoker = new GameLoopInvoker();

        public static ISynchronizeInvoke SynchronizingObject => Invoker;

        // Calls queued from any thread with BeginInvoke run on the game loop when
        // UnityEngine.GameLoop raises FrameStarted.
        private sealed class GameLoopInvoker : ISynchronizeInvoke
        {
            private static readonly ManualLogSource Log = Logger.CreateLogSource("BepInEx");

            private readonly ConcurrentQueue<QueuedCall> _queue = new ConcurrentQueue<QueuedCall>();

            public GameLoopInvoker()
            {
                UnityEngine.GameLoop.FrameStarted += RunQueuedCalls;
            }

            public bool InvokeRequired => true;

            public IAsyncResult BeginInvoke(Delegate method, object[] args)
            {
                if (method == null)
                {
                    throw new ArgumentNullException(nameof(method));
                }

                QueuedCall call = new QueuedCall(method, args);
                _queue.Enqueue(call);
                return call;
            }

            public object EndInvoke(IAsyncResult result)
            {
                QueuedCall call = result as QueuedCall;
                if (call == null)
                {
                    throw new ArgumentException("The result did not come from this object's BeginInvoke.", nameof(result));
                }

                call.AsyncWaitHandle.WaitOne();
                return call.ReturnValue;
            }

            public object Invoke(Delegate method, object[] args)
            {
                // This stub runs the delegate at once on the calling thread, whereas BepInEx's
                // Invoke queues it for the main thread and waits, as BeginInvoke and then
                // EndInvoke do.
                return method.DynamicInvoke(args);
            }

            private void RunQueuedCalls()
            {
                // Only the calls already queued when the frame starts run now; calls they queue
                // themselves wait for the next frame.
                int count = _queue.Count;
                for (int i = 0; i < count && _queue.TryDequeue(out QueuedCall call); i++)
                {
                    try
                    {
                        call.ReturnValue = call.Method.DynamicInvoke(call.Args);
                    }
                    catch (Exception ex)
                    {
                        Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                        // This stub only logs the exception, so EndInvoke then returns null,
                        // whereas BepInEx's EndInvoke rethrows it.
                        Log.LogError("A call queued on the game loop threw: " + inner);
                    }
                    finally
                    {
                        call.Complete();
                    }
                }
            }
        }

        private sealed class QueuedCall : IAsyncResult
        {
            private readonly ManualResetEvent _done = new ManualResetEvent(false);
            private volatile bool _isCompleted;

            public QueuedCall(Delegate method, object[] args)
            {
                Method = method;
                Args = args;
            }

            public Delegate Method { get; }

            public object[] Args { get; }

            public object ReturnValue { get; set; }

            public bool IsCompleted => _isCompleted;

            public WaitHandle AsyncWaitHandle => _done;

            public object AsyncState => null;

            public bool CompletedSynchronously => false;

            public void Complete()
            {
                _isCompleted = true;
                _done.Set();
            }
        }
    }
}
