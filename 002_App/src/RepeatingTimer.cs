/*
 * Wraps a System.Threading.Timer that raises the elapsed handler on every tick and records when it
 * was created; Stop or Dispose releases the timer.
 */
namespace App
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Threading;

    [SuppressUnmanagedCodeSecurity]
    internal sealed class RepeatingTimer : IDisposable
    {
        private TimerCallback callback;
        private EventHandler elapsed;
        internal DateTime startedAt;
        private Timer timer;

        internal RepeatingTimer(uint e, uint m, EventHandler x)
        {
            this.elapsed = x;
            this.callback = new TimerCallback(this.OnTimer);
            // e is the number of milliseconds before the first tick and m the number between
            // ticks; ticks run on thread-pool threads, not the caller's.
            this.timer = new Timer(this.callback, null, e, m);
            // Taken after the timer starts, so with e of 0 a tick can run before it is set.
            this.startedAt = DateTime.Now;
        }

        private void OnTimer(object e)
        {
            if (this.elapsed != null)
            {
                this.elapsed(this, EventArgs.Empty);
            }
        }

        void IDisposable.Dispose()
        {
            this.Stop();
        }

        internal void Stop()
        {
            if (this.timer != null)
            {
                this.timer.Dispose();
                // Clearing the field makes repeated Stop or Dispose calls do nothing.
                this.timer = null;
            }
        }
    }
}
