using System;
using System.Windows.Forms;

namespace WelsaTro
{
    static class TGMTthread
    {
        // Runs the action on the control's UI thread; nothing once the control is disposed or has no handle
        public static void BeginInvokeSafe(this Control control, Action action)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
                return;
            try
            {
                control.BeginInvoke(new Action(() =>
                {
                    if (!control.IsDisposed)
                        action();
                }));
            }
            catch (InvalidOperationException)
            {
                // the handle was destroyed after the check
            }
        }
    }
}
