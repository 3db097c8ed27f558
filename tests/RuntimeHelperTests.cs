/*
 * Exercises RuntimeHelper against the stubs/BreezeRuntime file: starting, refusing a second start
 * or an empty path, closing, checking file paths and waiting on an event with a timeout.
 * StartRuntime takes its path from console input, so the tests that call it feed that input
 * through Console.SetIn first.
 */
using System;
using System.IO;
using System.Threading;
using Jallavia.Breeze.Client.Core;
using Xunit;

namespace Jallavia.Breeze.Client.Core.Tests
{
    public class RuntimeHelperTests
    {
        [Fact]
        public void StartRuntime_starts_the_runtime_once_and_CloseRuntime_ends_it()
        {
            var standIn = AppContext.BaseDirectory;
            // Walks up from the test output directory until one containing stubs/BreezeRuntime is
            // found.
            while (!File.Exists(Path.Combine(standIn, "stubs", "BreezeRuntime")))
                standIn = Path.GetDirectoryName(standIn);
            // The trailing newline ends the line that StartRuntime reads as the path.
            Console.SetIn(new StringReader(Path.Combine(standIn, "stubs", "BreezeRuntime") + Environment.NewLine));

            RuntimeHelper.StartRuntime();
            try
            {
                Assert.True(SpinWait.SpinUntil(RuntimeHelper.IsRuntimeStarted, TimeSpan.FromSeconds(10)));
                // A second start while the first is running is refused with a plain Exception.
                var refused = Assert.Throws<Exception>(() => RuntimeHelper.StartRuntime());
                Assert.StartsWith("BreezeRuntime is already running", refused.Message);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the process running.
                RuntimeHelper.CloseRuntime();
            }
            Assert.True(SpinWait.SpinUntil(() => !RuntimeHelper.IsRuntimeStarted(), TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void StartRuntime_refuses_an_empty_path()
        {
            Console.SetIn(new StringReader(Environment.NewLine));
            Assert.Equal("Path cannot be empty, exiting...", Assert.Throws<Exception>(() => RuntimeHelper.StartRuntime()).Message);
        }

        [Fact]
        public void VerifyPaths_names_the_missing_file()
        {
            // GetTempFileName creates an empty file; the Guid name gives a path that does not
            // exist.
            var present = Path.GetTempFileName();
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".raw");
            try
            {
                RuntimeHelper.VerifyPaths(present, present, present);
                // Each of the three positions is tried, and the message must name the missing
                // path.
                Assert.Contains(missing, Assert.Throws<Exception>(() => RuntimeHelper.VerifyPaths(missing, present, present)).Message);
                Assert.Contains(missing, Assert.Throws<Exception>(() => RuntimeHelper.VerifyPaths(present, missing, present)).Message);
                Assert.Contains(missing, Assert.Throws<Exception>(() => RuntimeHelper.VerifyPaths(present, present, missing)).Message);
            }
            finally
            {
                File.Delete(present);
            }
        }

        [Fact]
        public void WaitOrThrow_returns_when_signalled_and_throws_on_timeout()
        {
            new ManualResetEvent(true).WaitOrThrow(TimeSpan.FromSeconds(1));
            var timeout = Assert.ThrowsAny<Exception>(() => new ManualResetEvent(false).WaitOrThrow(TimeSpan.FromMilliseconds(20)));
            // The exception type is matched by name only.
            Assert.Equal("WaitTimeoutException", timeout.GetType().Name);
        }
    }
}
