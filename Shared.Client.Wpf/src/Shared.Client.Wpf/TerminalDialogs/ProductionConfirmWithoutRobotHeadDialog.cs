using System.Windows.Controls;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Confirms a box the robot head did not read; <see cref="Result"/> says whether its label is to be printed.</summary>
public class ProductionConfirmWithoutRobotHeadDialog : TerminalDialog
{
    public bool? Result { get; private set; }

    public ProductionConfirmWithoutRobotHeadDialog()
    {
        // Printing is on by default.
        var print = new CheckBox { Content = "Imprimir etiqueta", IsChecked = true, Margin = new System.Windows.Thickness(0, 8, 0, 8) };
        SetBody("Confirmar caixa sem leitura do robot", print, () =>
        {
            // Never null after confirming; it stays null when the dialog is closed any other way.
            Result = print.IsChecked == true;
            DialogResult = true;
        });
    }
}
