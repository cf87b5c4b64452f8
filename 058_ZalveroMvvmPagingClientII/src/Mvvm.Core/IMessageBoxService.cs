// Zalvero.Mvvm.Core: the message box the view models report through, and its WPF form.
using System.Windows;

namespace Zalvero.Mvvm.Core
{
    public enum CustomDialogIcons
    {
        Warning
    }

    public enum CustomDialogResults
    {
        Yes,
        No
    }

    public interface IMessageBoxService
    {
        void ShowError(string message);
        void ShowWarning(string message);
        CustomDialogResults ShowYesNo(string message, CustomDialogIcons icon);
    }

    public class WPFMessageBoxService : IMessageBoxService
    {
        public void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowWarning(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public CustomDialogResults ShowYesNo(string message, CustomDialogIcons icon)
        {
            return MessageBox.Show(message, "Please confirm", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes
                ? CustomDialogResults.Yes : CustomDialogResults.No;
        }
    }
}
