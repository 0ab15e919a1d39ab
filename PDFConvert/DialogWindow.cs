/*
 * Base of the modal dialogs (message box, update notes, failure list): owned by the main window, not
 * shown in the taskbar, and dimming the main window through the channel's dialog events while open.
 */
namespace PDFConvert
{
    public class DialogWindow : BaseWindow
    {
        public DialogWindow()
        {
            Owner = FileConvertChannel.Singleton.MainWindow;
            ShowInTaskbar = false;
            Loaded += (sender, e) => FileConvertChannel.Singleton.OnDialogOpened();
            Closed += (sender, e) => FileConvertChannel.Singleton.OnDialogClosed();
        }
    }
}
