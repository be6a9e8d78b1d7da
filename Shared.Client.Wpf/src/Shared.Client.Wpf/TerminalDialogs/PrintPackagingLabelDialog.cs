/*
 * Collects a printer, a report and a number of copies for a local printer. They are returned as
 * PrintOptions only when PrintOptions.IsValid accepts them. Otherwise the dialog stays open with
 * an error.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Common.Dtos.Print;
using Shared.Common.ValueObjects;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Asks where and how packaging labels print: printer, report and copies (<see cref="Result"/>).</summary>
public class PrintPackagingLabelDialog : TerminalDialog
{
    public PrintOptions? Result { get; private set; }

    public PrintPackagingLabelDialog()
    {
        var printer = new TextBox { MinWidth = 320 };
        var report = new TextBox();
        var copies = new TextBox { Text = "1" };
        var error = new TextBlock { Foreground = Brushes.Red };
        var body = new StackPanel();
        foreach (var (label, input) in new (string, TextBox)[] { ("Impressora", printer), ("Relatório", report), ("Cópias", copies) })
        {
            body.Children.Add(new TextBlock { Text = label });
            body.Children.Add(input);
        }
        body.Children.Add(error);

        SetBody("Impressão de etiquetas de embalagem", body, () =>
        {
            // The parse result is ignored. Text that is not an integer leaves numCopies at 0,
            // which is passed on for IsValid to judge.
            int.TryParse(copies.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out var numCopies);
            // Printer and report are trimmed, so text made only of spaces becomes empty.
            var options = new PrintOptions(PrinterType.Local, printer.Text.Trim(), null, report.Text.Trim(), numCopies);
            if (!options.IsValid())
            {
                error.Text = "Configuração de impressão inválida ou incompleta";
                return;
            }
            Result = options;
            DialogResult = true;
        });
    }
}
