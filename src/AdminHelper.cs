/*
 * Checks whether the current Windows identity is in the built-in Administrators role, and can
 * start another copy of this executable that asks for elevation.
 */
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;

internal static class AdminHelper
{
    public static bool IsRunningAsAdministrator()
    {
        WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
        return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }

    public static void RelaunchElevated()
    {
        ProcessStartInfo startInfo = new ProcessStartInfo(Application.ExecutablePath);
        startInfo.UseShellExecute = true;
        // The runas verb needs UseShellExecute set to true; the current process keeps running
        // afterward.
        startInfo.Verb = "runas";
        Process.Start(startInfo);
    }
}
