using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.PrePay.Common
{
    public static class Utils
    {
        /// <summary>
        /// Runs the action on the form's UI thread after the delay (milliseconds), unless the form
        /// has been closed by then.
        /// </summary>
        public static void TaskAction(Form form, Action action, int delay)
        {
            Task.Factory.StartNew(() => Thread.Sleep(delay)).ContinueWith(t =>
            {
                if (form != null && !form.IsDisposed && form.IsHandleCreated)
                {
                    form.Invoke(action);
                }
            });
        }
    }
}
