/*
 * Runs a conversion on its own thread. The constructor stores the progress, error and finished
 * callbacks and creates an unstarted thread. Start launches it, and the thread runs the subclass's
 * doConvertMXF and then calls finished.
 */
using System.Threading;

namespace Sony.mxf2dpx
{
    public abstract class ConvertMXFThread
    {
        public delegate void FinishedDelegate();
        protected FinishedDelegate finished;
        protected Thread thread;
        protected MXF2DPXApi.ProgessDelegate reportProgress;
        protected MXF2DPXApi.ErrorDelegate reportError;

        protected ConvertMXFThread(MXF2DPXApi.ProgessDelegate reportProgress,
                                   MXF2DPXApi.ErrorDelegate reportError,
                                   FinishedDelegate finished)
        {
            this.reportProgress = reportProgress;
            this.reportError = reportError;
            this.finished = finished;
            // The thread is only created here; Start must be called once to run it, because a
            // second Thread.Start throws ThreadStateException.
            this.thread = new Thread(new ThreadStart(this.convertMXF));
        }

        public void Start()
        {
            this.thread.Start();
        }

        private void convertMXF()
        {
            doConvertMXF();
            // This runs on the worker thread, not the caller's, and only after doConvertMXF
            // returns normally.
            finished();
        }

        protected abstract void doConvertMXF();
    }
}
