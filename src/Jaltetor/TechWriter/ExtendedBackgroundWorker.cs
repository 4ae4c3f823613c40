/*
 * A BackgroundWorker whose work can be stopped at once rather than by polling CancellationPending:
 * StopImmediately aborts the thread running DoWork. The abort is caught and reset inside the
 * worker, so the run still ends the normal way, with RunWorkerCompleted reporting Cancelled and
 * IsBusy turning false.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Jaltetor.TechWriter
{
    public class ExtendedBackgroundWorker : BackgroundWorker
    {
        /// <summary>
        /// The thread running DoWork, or null when the worker is idle.
        /// </summary>
        private Thread mThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            this.mThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                Thread.ResetAbort();
            }
            finally
            {
                this.mThread = null;
            }
        }

        /// <summary>
        /// Aborts the work in progress, if any.
        /// </summary>
        public void StopImmediately()
        {
            Thread thread = this.mThread;
            if (thread != null)
            {
                thread.Abort();
            }
        }
    }
}
