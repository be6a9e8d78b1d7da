/*
 * Shows one text box, pre-filled with the value in the current culture. On load the box is focused
 * and its text selected, so typing replaces the value. Confirming parses the text and checks it
 * against the bounds, and the dialog stays open with an error until a number in range is given.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Asks for a number between the bounds given; <see cref="Result"/> is the number confirmed.</summary>
public class NumericInputDialog : TerminalDialog
{
    public decimal? Result { get; private set; }

    public NumericInputDialog(string title, string label, decimal? value, decimal? min, decimal? max)
    {
        var input = new TextBox { Text = value?.ToString(CultureInfo.CurrentCulture) ?? string.Empty, MinWidth = 240 };
        var error = new TextBlock { Foreground = Brushes.Red };
        var body = new StackPanel();
        body.Children.Add(new TextBlock { Text = label });
        body.Children.Add(input);
        body.Children.Add(error);
        Loaded += (_, _) =>
        {
            input.Focus();
            input.SelectAll();
        };

        SetBody(title, body, () =>
        {
            // In C#, a comparison with a null decimal is false, so a null min or max sets no limit
            // on that side. Both bounds are inclusive. For example, with min 0 and max 5, "5" is
            // accepted and "7" shows the maximum message.
            if (!decimal.TryParse(input.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
                error.Text = "Valor inválido";
            else if (number < min)
                error.Text = $"O valor mínimo é {min}";
            else if (number > max)
                error.Text = $"O valor máximo é {max}";
            else
            {
                Result = number;
                DialogResult = true;
            }
        });
    }
}
