/*
 * Result of a message dialog: one value per button plus None.
 */
namespace Shared.Ui.Enums
{
    public enum MessageDialogResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }
}
