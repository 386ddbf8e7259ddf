/*
 * Runs a DoWork handler, either through the base worker or synchronously on the caller's thread
 * via RunWork, and lets Abort stop it by aborting the running thread. OnDoWork records the current
 * thread so Abort can target it, and turns a ThreadAbortException into a cancelled result.
 */
using System;
using System.Threading;

namespace System.ComponentModel
{
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        public AbortableBackgroundWorker()
        {
            // Abort calls CancelAsync, which throws unless cancellation is supported.
            this.WorkerSupportsCancellation = true;
            this.WorkerReportsProgress = true;
        }
        public void RunWork(object objectState)
        {
            var e = new DoWorkEventArgs(objectState);
            Exception error = null;
            try
            {
                this.OnDoWork(e);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            // Any exception from the handler becomes the completion error, so RunWork itself does
            // not throw.
            this.OnRunWorkerCompleted(new RunWorkerCompletedEventArgs(e.Result, error, e.Cancel));
        }
        /// <summary>
        /// Gets or sets an optional arbitrary object that is included in RunWorkerCompletedEventArgs.
        /// </summary>
        public object Tag { get; set; }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Stored so that Abort, called from another thread, knows which thread to abort.
            this.workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
                this.workerThread = null;
            }
            catch (System.Threading.ThreadAbortException)
            {
                e.Cancel = true; //We must set Cancel property to true!
                Thread.ResetAbort(); //Prevents ThreadAbortException propagation
            }
        }
        public void Abort()
        {
            // Nothing happens unless the base worker reports that it is running.
            if (this.IsBusy)
            {
                this.CancelAsync();
                try
                {
                    if (this.workerThread != null)
                    {
                        this.workerThread.Abort();
                        this.workerThread = null;
                    }
                }
                catch { }
            }
        }
    }
}
