using System.Collections.Generic;
using System.Windows.Input;

namespace Zalvero.Mvvm.Calendar.ClientII.HelperClasses
{
    /// <summary>
    /// One entry of the main window's menu (MainWindowViewModel.MenuOptions): its text, icon,
    /// command and sub-entries.
    /// </summary>
    public class WPFMenuItem
    {
        public WPFMenuItem(string text)
        {
            Text = text;
            Children = new List<WPFMenuItem>();
        }

        public string Text { get; set; }
        public string IconUrl { get; set; }
        public ICommand Command { get; set; }
        public List<WPFMenuItem> Children { get; private set; }
    }
}
