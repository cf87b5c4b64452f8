/*
 * Starts the desktop application by setting visual styles and text rendering defaults, then runs
 * frmContainer as the main form until it closes.
 */
using System;
using System.Windows.Forms;
using LInX_Interface.Utility;
using LInX_Interface.Forms;
using ZalveroRecordObjectsRms;
using Coplink_Interface.Enums;

namespace LInX_Interface
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new frmContainer());
    }
  }
}
