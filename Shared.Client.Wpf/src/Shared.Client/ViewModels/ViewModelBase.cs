using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Shared.Client.ViewModels;

/// <summary>
/// A screen's view model: its view runs <see cref="InitializeCommand"/> when it is shown, which loads it once through
/// <see cref="InitializeAsync"/>; <see cref="IsInitialized"/> holds from then on.
/// </summary>
public abstract partial class ViewModelBase : ObservableObject, IDisposable
{
    [ObservableProperty]
    private bool isBusy;

    [ObservableProperty]
    private bool isInitialized;

    [RelayCommand]
    private async Task Initialize()
    {
        if (IsInitialized)
            return;

        await InitializeAsync();
        IsInitialized = true;
    }

    protected virtual Task InitializeAsync() => Task.CompletedTask;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }
}
