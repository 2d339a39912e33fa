/*
 * Implements the progress window interface with members that ignore their arguments, so setting a
 * title, an operation or dialog mode shows nothing.
 */
using System.Windows.Threading;
using NORVATEC_GUI.Core.Exporters;

namespace NORVATEC_GUI.windows
{
    public class wndProgressBarEmpty : wndProgressBarInterface
    {
        #region IProgressOperation Members

        public void setTitle(string str)
        {
        }

        public void setShowDialog()
        {
        }

        public void setIProgressOperation(IProgressOperation operation)
        {
        }

        #endregion
    }
}
