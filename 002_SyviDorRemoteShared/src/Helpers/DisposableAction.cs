/*
 * Runs the given action when disposed so it can close a using block; each Dispose call runs it
 * again.
 */
namespace SyviDor.Remote.Shared.Helpers
{
    public class DisposableAction : IDisposable
    {
        private Action _action;

        public DisposableAction(Action action)
        {
            _action = action;
        }

        public void Dispose()
        {
            _action();
        }
    }
}
