using System.Diagnostics;
using System.Windows.Forms;

namespace TranToRevit
{
    /// <summary>
    /// Debug messages. ShowMsg(msg) only traces them (the parallel test reports every check);
    /// ShowMsg(msg, true) also shows the message to the user.
    /// </summary>
    public static class DeBugTool
    {
        public static void ShowMsg(string msg)
        {
            ShowMsg(msg, false);
        }

        public static void ShowMsg(string msg, bool show)
        {
            Trace.WriteLine(msg, "TranToRevit");
            if (show)
                MessageBox.Show(msg, "TranToRevit");
        }
    }
}
