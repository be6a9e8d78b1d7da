/*
 * Contract for showing message dialogs and reporting which button was chosen.
 */
using Shared.Ui.Enums;

namespace Shared.Ui.Interfaces
{
    public interface IMessageDialogService
    {
        MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None);

        /// <summary>
        /// Default interface member, so implementers need only write Show; the returned result is
        /// dropped.
        /// </summary>
        void ShowError(string messageBoxText, string caption = "")
        {
            Show(messageBoxText, caption, MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }
}
