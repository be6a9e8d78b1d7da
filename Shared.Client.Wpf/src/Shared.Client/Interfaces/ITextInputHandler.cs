namespace Shared.Client.Interfaces;

/// <summary>A screen that takes what a barcode scanner (or keyboard wedge) reads.</summary>
public interface ITextInputHandler
{
    Task HandleTextInputAsync(string text);
}
