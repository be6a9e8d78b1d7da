/*
 * Icon choices for a message dialog, with None as Show's default.
 */
namespace Shared.Ui.Enums
{
    public enum MessageDialogIcon
    {
        None,
        Information,
        Question,
        Warning,
        Error,
        Success
    }
}
