namespace Shared.Wpf.Interfaces;

/// <summary>Short messages that show for a while over the window (or over the named host area) and go.</summary>
public interface IToastManager
{
    void Show(string message, string title, string? hostName = null);
    void ShowError(string message, string title, string? hostName = null);
}
