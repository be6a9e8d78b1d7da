/*
 * Button sets a message dialog can offer, from OK to YesNoCancel.
 */
namespace Shared.Ui.Enums
{
    public enum MessageDialogButton
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }
}
