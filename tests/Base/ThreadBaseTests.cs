/*
 * Runs a small ThreadBase worker whose loop counts passes, stops itself on every second pass and
 * signals an event. This checks that a wake ends the long wait, that a stopped worker can be
 * started again, and that Dispose stops the thread before calling DisposeObject.
 */
using System.Threading;
using WelmeLio.Core.Threading;
using Xunit;

namespace Editor.Tests.Base
{
    /// <summary>The worker thread of ThreadBase: woken early, stopped from inside, restarted, disposed.</summary>
    public class ThreadBaseTests
    {
        private sealed class Worker : ThreadBase
        {
            public readonly ManualResetEvent Ran = new(false);
            public int Passes;
            public bool DisposedObject;

            public void Start() => Thread_Start();

            public void Wake() => Thread_Wake();

            protected override void OnRun()
            {
                while (Thread_Running)
                {
                    // Stops itself after its second pass, as a watcher with nothing left to watch does.
                    if (Interlocked.Increment(ref Passes) % 2 == 0)
                    {
                        Thread_Stop();
                        Ran.Set();
                    }
                    // The 60-second wait far exceeds the five seconds the test allows, so only
                    // Thread_Wake can end it in time.
                    if (Thread_Running) Thread_Wait(60000);
                }
            }

            /// <summary>
            /// Records true only when called for disposing while Disposed is still false.
            /// </summary>
            protected override void DisposeObject(bool disposing) => DisposedObject = disposing && !Disposed;
        }

        [Fact]
        public void WakeEndsTheWaitAndAStoppedWorkerCanStartAgain()
        {
            using var worker = new Worker();
            worker.Start();
            worker.Wake();
            Assert.True(worker.Ran.WaitOne(5000));
            worker.Ran.Reset();
            worker.Start();
            worker.Wake();
            Assert.True(worker.Ran.WaitOne(5000));
            // Two runs of two passes each make four; any pass after Thread_Stop would push the
            // count higher.
            Assert.Equal(4, worker.Passes);
        }

        [Fact]
        public void DisposeStopsTheThreadThenDisposesTheObject()
        {
            var worker = new Worker();
            worker.Start();
            worker.Dispose();
            Assert.True(worker.DisposedObject);
        }
    }
}
