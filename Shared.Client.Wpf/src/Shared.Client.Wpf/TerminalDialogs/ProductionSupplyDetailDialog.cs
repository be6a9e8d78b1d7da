/*
 * Edits one supply of a production run: the producer, picked through EggProducerSearchDialog, the
 * lay date, the infeed type and the grader tracks it feeds. Confirming reports the first missing
 * choice, checked in display order. Once all are present, it writes the date, infeed type and
 * tracks into the model given, which becomes Result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// A supply of the production run: its egg producer (of the egg production system, when given), lay date, infeed type
/// and the grader's tracks it feeds. <see cref="Result"/> is the supply filled in.
/// </summary>
public class ProductionSupplyDetailDialog : TerminalDialog
{
    public ProductionRunSupplyModel? Result { get; private set; }

    public ProductionSupplyDetailDialog(ProductionRunSupplyModel productionRunSupply, EggGrader eggGrader, EggProductionSystem? eggProductionSystem)
    {
        var producer = new TextBlock { Text = productionRunSupply.EggProducer?.Code ?? "(nenhum)", Margin = new Thickness(0, 4, 0, 4) };
        var searchProducer = new Button { Content = "Escolher produtor…", HorizontalAlignment = HorizontalAlignment.Left };
        searchProducer.Click += (_, _) =>
        {
            var dialog = new EggProducerSearchDialog(eggProductionSystem?.Id);
            if (dialog.ShowDialog() == true && dialog.Result != null)
            {
                // The producer goes into the model at once, so it stays there even if the dialog
                // is then cancelled.
                productionRunSupply.EggProducer = dialog.Result;
                producer.Text = dialog.Result.Code;
            }
        };

        var layDate = new DatePicker { SelectedDate = productionRunSupply.LayDate };
        // A grader without an accumulator is offered only the Direct type. One with an accumulator
        // is offered every type that InfeedType.List returns.
        var infeedTypes = InfeedType.List().Where(t => eggGrader.HasAccumulator || t.Code == InfeedTypeCode.Direct).ToList();
        // Nothing is selected when the model's code is not among the offered types. A non-direct
        // code on a grader without an accumulator is one case, and it forces a new choice.
        var infeedType = new ComboBox { ItemsSource = infeedTypes, DisplayMemberPath = nameof(InfeedType.Code), SelectedItem = infeedTypes.FirstOrDefault(t => t.Code == productionRunSupply.InfeedTypeCode) };
        var tracks = new WrapPanel();
        // Tracks are numbered from 1, so NumTracks 4 gives Pista 1 to Pista 4. NumTracks 0 gives
        // no boxes, and confirm can then never pass the track check.
        foreach (var track in Enumerable.Range(1, eggGrader.NumTracks))
            tracks.Children.Add(new CheckBox { Content = $"Pista {track}", Tag = track, IsChecked = productionRunSupply.Tracks.Contains(track), Margin = new Thickness(0, 0, 12, 0) });
        var error = new TextBlock { Foreground = Brushes.Red };

        var body = new StackPanel { MinWidth = 400 };
        foreach (var (label, input) in new (string, UIElement)[] { ("Produtor", producer), ("", searchProducer), ("Data de postura", layDate), ("Tipo de alimentação", infeedType), ("Pistas", tracks) })
        {
            body.Children.Add(new TextBlock { Text = label });
            body.Children.Add(input);
        }
        body.Children.Add(error);

        SetBody("Fornecimento", body, () =>
        {
            var selectedTracks = tracks.Children.OfType<CheckBox>().Where(c => c.IsChecked == true).Select(c => (int)c.Tag).ToList();
            if (productionRunSupply.EggProducer is null)
                error.Text = "Escolha o produtor";
            else if (layDate.SelectedDate is null)
                error.Text = "Indique a data de postura";
            else if (infeedType.SelectedItem is null)
                error.Text = "Escolha o tipo de alimentação";
            else if (selectedTracks.Count == 0)
                error.Text = "Escolha as pistas";
            else
            {
                // Only the date part is kept, and any time of day is dropped.
                productionRunSupply.LayDate = layDate.SelectedDate.Value.Date;
                productionRunSupply.InfeedType = infeedType.SelectedItem as InfeedType;
                productionRunSupply.Tracks.Clear();
                foreach (var track in selectedTracks)
                    productionRunSupply.Tracks.Add(track);
                Result = productionRunSupply;
                DialogResult = true;
            }
        });
    }
}
