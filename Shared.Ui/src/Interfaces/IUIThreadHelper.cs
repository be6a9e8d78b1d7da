/*
 * Runs delegates on the UI thread, with awaitable overloads for async work.
 */
namespace Shared.Ui.Interfaces
{
    public interface IUIThreadHelper
    {
        void RunOnUIThread(Action action);
        Task RunOnUIThreadAsync(Action action);
        Task RunOnUIThreadAsync(Func<Task> asyncAction);
    }
}
