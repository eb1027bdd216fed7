/*
 * Starts the Windows Forms app: applies visual styles, hooks exception logging, then either
 * relaunches itself elevated and exits, or runs MainForm as administrator.
 */
using System;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        try
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // UI-thread exceptions are logged and shown in a dialog rather than ending the message
            // loop.
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                StartupErrorLogger.Write(e.Exception);
                MessageBox.Show(e.Exception.Message, "TuningWin11 GUI", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            };
            AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e)
            {
                // Only logged; the cast yields null when the thrown object is not an Exception.
                StartupErrorLogger.Write(e.ExceptionObject as Exception);
            };
            if (!AdminHelper.IsRunningAsAdministrator())
            {
                AdminHelper.RelaunchElevated();
                // Returning ends this unelevated process without showing a window.
                return;
            }

            Application.Run(new MainForm());
        }
        catch (Exception ex)
        {
            StartupErrorLogger.Write(ex);
            MessageBox.Show(ex.Message, "TuningWin11 GUI", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
