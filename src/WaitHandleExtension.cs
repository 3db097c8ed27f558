using System;
using System.Threading;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// Extension to make things more readable when working with response WaitHandles for incoming messages.
    /// </summary>
    public static class WaitHandleExtension
    {
        /// <summary>
        /// Blocks the current thread until the current WaitHandle receives a signal, or timeout exception is thrown
        /// </summary>
        /// <param name="event"></param>
        /// <param name="timeout"></param>
        /// <exception cref="WaitTimeoutException"></exception>
        public static void WaitOrThrow(this WaitHandle @event, TimeSpan timeout)
        {
            // WaitOne returns false on timeout, which becomes a WaitTimeoutException. That type is
            // internal, so outside callers can catch it only as Exception.
            if (!@event.WaitOne(timeout))
            {
                throw new WaitTimeoutException();
            }
        }
    }

    /// <summary>
    /// Exception representing a wait timeout.
    /// </summary>
    internal class WaitTimeoutException : Exception
    {
    }
}
