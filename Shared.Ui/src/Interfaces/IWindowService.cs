/*
 * Opens windows by view-model type, or awaits a dialog's typed result.
 */
namespace Shared.Ui.Interfaces
{
    public interface IWindowService
    {
        void ShowWindow<TViewModel>();

        Task<TResult> ShowDialogAsync<TViewModel, TResult>(TViewModel viewModel);
    }
}
