/*
 * Main window form; so far it only sets its title bar text.
 */
using System.Windows.Forms;

internal class MainForm : Form
{
    public MainForm()
    {
        Text = "TuningWin11 GUI";
    }
}
