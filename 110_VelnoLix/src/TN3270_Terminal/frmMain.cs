// frmMain: the emulator's main window that TerminalType and RWTelnet look for among the open forms (to show and to
// request the LU names); no part holds it and nothing here opens it, so it carries only the names they read and set.
using System.Windows.Forms;

namespace VelnoLix.TN3270_Terminal
{
    public class frmMain : Form
    {
        public string RqstLUName { get; set; }
        public string AssgnModelName { get; set; }
        public string AssgnLUName { get; set; }
        public string AssgnPLUName { get; set; }
    }
}
