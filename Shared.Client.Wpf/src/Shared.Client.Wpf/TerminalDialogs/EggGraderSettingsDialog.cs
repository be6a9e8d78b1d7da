/*
 * Builds the grader settings form in code and keeps it disabled until the grader has loaded. On
 * Loaded, the grader is fetched with the children in EditIncludes and its values fill the fields.
 * The confirm action parses both counts with the current culture and runs the mapping text through
 * EggGraderUtil.ParseZoneLaneMappings. It then writes the fields back and saves a clone. Failures
 * in loading, parsing or saving show their message in the red text block, and the dialog stays
 * open.
 */
using System.Globalization;
using CloneExtensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Util;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// The grader's settings: whether it has an accumulator, its numbers of tracks and lanes and which tracks feed which
/// lanes ("1,2:1-6;3,4:7-12"). Confirming saves the grader.
/// </summary>
public class EggGraderSettingsDialog : TerminalDialog
{
    // What saving a grader keeps of it: the children it is saved with are replaced by those it carries.
    private static readonly string[] EditIncludes =
    [
        nameof(EggGrader.LayingHouses), nameof(EggGrader.EggGraderEquipments),
        $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}",
        nameof(EggGrader.EggGraderProductMappings)
    ];

    public EggGraderSettingsDialog(Guid eggGraderId)
    {
        var hasAccumulator = new CheckBox { Content = "Tem acumulador", Margin = new Thickness(0, 4, 0, 4) };
        var numTracks = new TextBox();
        var numLanes = new TextBox();
        var mapping = new TextBox { MinWidth = 320 };
        var error = new TextBlock { Foreground = Brushes.Red };
        // The body is enabled only after a successful load, so a failed load leaves nothing
        // editable.
        var body = new StackPanel { IsEnabled = false };
        body.Children.Add(hasAccumulator);
        foreach (var (label, input) in new (string, TextBox)[] { ("Número de pistas", numTracks), ("Número de linhas", numLanes), ("Pistas:linhas", mapping) })
        {
            body.Children.Add(new TextBlock { Text = label });
            body.Children.Add(input);
        }
        body.Children.Add(error);

        var service = ServiceLocator.GetRequiredService<IEggGraderService>();
        // Both handlers capture this variable. It stays null until the load succeeds, so
        // confirming before then, or after a failed load, does nothing.
        EggGrader? eggGrader = null;
        Loaded += async (_, _) =>
        {
            try
            {
                eggGrader = await service.FindByIdAsync(eggGraderId, EditIncludes) ?? throw new Exception("Classificadora não encontrada");
                Title = $"Classificadora {eggGrader.Name}";
                hasAccumulator.IsChecked = eggGrader.HasAccumulator;
                numTracks.Text = eggGrader.NumTracks.ToString(CultureInfo.CurrentCulture);
                numLanes.Text = eggGrader.NumLanes.ToString(CultureInfo.CurrentCulture);
                mapping.Text = eggGrader.TrackGroupLaneMappingStr;
                body.IsEnabled = true;
            }
            catch (Exception ex)
            {
                error.Text = ex.Message;
            }
        };

        SetBody("Classificadora", body, async () =>
        {
            if (eggGrader is null)
                return;
            // Text that is not an integer in the current culture, such as "1.5", and negative
            // counts such as "-1" are rejected before the grader is touched. Zero is accepted.
            if (!int.TryParse(numTracks.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out var tracks) || tracks < 0
                || !int.TryParse(numLanes.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out var lanes) || lanes < 0)
            {
                error.Text = "Número inválido";
                return;
            }
            try
            {
                // Its result is discarded, so the call serves only as a check. If it throws, the
                // catch shows the message and no field of the grader has been assigned yet,
                // because the assignments come after it.
                EggGraderUtil.ParseZoneLaneMappings(tracks, mapping.Text);
                eggGrader.HasAccumulator = hasAccumulator.IsChecked == true;
                eggGrader.NumTracks = tracks;
                eggGrader.NumLanes = lanes;
                // The mapping is stored trimmed, although it was checked above in its untrimmed
                // form.
                eggGrader.TrackGroupLaneMappingStr = mapping.Text.Trim();
                // The service receives a clone, and the edited values stay on eggGrader. If saving
                // fails, confirming again retries with those values.
                await service.SaveAsync(eggGrader.GetClone());
                DialogResult = true;
            }
            catch (Exception ex)
            {
                error.Text = ex.Message;
            }
        });
    }
}
