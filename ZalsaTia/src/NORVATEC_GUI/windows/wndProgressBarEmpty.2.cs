/*
 * Implements wndProgressBarInterface with empty methods, so code handed this object shows no
 * title, no dialog and no progress.
 */
using System;
using NORVATEC_GUI.Core.Exporters;

namespace NORVATEC_GUI.windows
{
   public class wndProgressBarEmpty : wndProgressBarInterface
    {
        public void setTitle(String str)
        {
            
        }

        public void setShowDialog()
        {
            
        }

        public void setIProgressOperation(IProgressOperation operation)
        {
           
        }
    }
}
