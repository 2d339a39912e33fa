/*
 * Window side of progress display: takes a title and an operation to track, and has a call that
 * shows it as a dialog.
 */
using NORVATEC_GUI.Core.Exporters;

namespace NORVATEC_GUI.windows
{
    public interface wndProgressBarInterface
    {
        void setTitle(string str);
        void setShowDialog();
        void setIProgressOperation(IProgressOperation operation);
    }
}
