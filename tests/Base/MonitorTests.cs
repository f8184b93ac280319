/*
 * Checks the background Monitor in three cases: abandoning a running worker, keeping a worker's
 * exception, and the Empty monitor, which never reports that it has stopped.
 */
using System;
using System.Threading;
using WelmeLio.Core.Architecture.Threading.Background;
using Xunit;
using TaskMonitor = WelmeLio.Core.Architecture.Threading.Background.Monitor;

namespace Editor.Tests.Base
{
    /// <summary>The shared state of a background task between its worker and its owner.</summary>
    public class MonitorTests
    {
        [Fact]
        public void AbandonStopsTheWorkerAndTheTaskIsNotSuccessful()
        {
            var monitor = new TaskMonitor();
            // Run hands the monitor and the argument 10 to the worker, which loops until
            // IsExecuting turns false after Abandon.
            var worker = new Thread(() => monitor.Run<int>((m, n) =>
            {
                m.Initialise(n);
                for (var i = 0; m.IsExecuting(); i++) { m.UpdateProgress(i % n); Thread.Sleep(1); }
            }, 10));
            worker.Start();
            // Abandon may arrive before the worker reaches Initialise; TaskSize being 10
            // afterwards shows that Initialise still ran.
            monitor.Abandon();
            // Waits at most 5000 ms for the worker to finish.
            Assert.True(monitor.WaitCompleted(5000));
            Assert.True(monitor.Completed());
            Assert.False(monitor.Sucessful());
            Assert.Equal(10, monitor.TaskSize);
        }

        [Fact]
        public void AWorkerExceptionIsKeptAsTheError()
        {
            var monitor = new TaskMonitor();
            // Run executes on the test thread here, and the exception does not leave Run but is
            // stored in Error.
            monitor.Run<string>((m, s) => throw new InvalidOperationException(s), "bad");
            Assert.Equal("bad", monitor.Error.Message);
            Assert.False(monitor.Sucessful());
        }

        [Fact]
        public void EmptyMonitorAlwaysExecutes()
        {
            var monitor = TaskMonitor.Empty;
            monitor.Initialise(3);
            monitor.UpdateProgress(3);
            Assert.True(monitor.IsExecuting());
        }
    }
}
