/*
 * Implements the progress window interface without showing anything: the title is ignored, and
 * the modal step runs the operation it was handed and returns once the operation completes.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using NORVATEC_GUI.Core.Exporters;

namespace NORVATEC_GUI.windows
{
    public class wndProgressBarEmpty : wndProgressBarInterface
    {
        private IProgressOperation operation;

        #region IProgressOperation Members

        public void setTitle(string str)
        {
        }

        /// <summary>
        /// Starts the operation and blocks until its Complete event; with no operation it returns
        /// at once.
        /// </summary>
        public void setShowDialog()
        {
            if (operation == null) return;
            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                EventHandler onComplete = (sender, e) => completed.Set();
                operation.Complete += onComplete;
                try
                {
                    operation.Start();
                    completed.WaitOne();
                }
                finally
                {
                    operation.Complete -= onComplete;
                }
            }
        }

        public void setIProgressOperation(IProgressOperation operation)
        {
            this.operation = operation;
        }

        #endregion
    }
}
