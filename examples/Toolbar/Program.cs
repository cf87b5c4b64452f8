using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.InteropUserControlLibrary;

namespace QuaveVik.Zalvero.InteropUserControlLibrary.Example
{
    /// <summary>
    /// Does the VB6 screen's part: puts the toolbar on a form, hides Delete and shows Map It,
    /// handles Save and FunctionKeyClick, and clicks Save (the button named in args[0]) once shown.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string button = args.Length > 0 ? args[0] : "SaveToolStripButton";
            Form form = new Form();
            VB6ZalveroStdToolbar toolbar = new VB6ZalveroStdToolbar();
            form.Controls.Add(toolbar);
            toolbar.DeleteVisible = false;
            toolbar.MapItVisible = true;
            toolbar.MapItOn = true;
            toolbar.Save += () => Console.WriteLine("Save");
            toolbar.FunctionKeyClick += k => Console.WriteLine("FunctionKeyClick " + k + " (" + (int)k + ")");
            form.Shown += (s, e) =>
            {
                ToolStrip strip = (ToolStrip)toolbar.Controls[0];
                foreach (ToolStripItem item in strip.Items)
                    if (item is ToolStripButton) Console.WriteLine(item.Name + (item.Visible ? " visible" : " hidden") + (item.Enabled ? "" : " off"));
                Console.WriteLine("click " + button);
                strip.Items[button].PerformClick();
                form.Close();
            };
            Application.Run(form);
        }
    }
}
