/*
 * Sets a flag to true now and back to false when the returned object is disposed.
 */
namespace SyviDor.Remote.Shared.Helpers
{
    public static class DisposableFlag
    {
        public static IDisposable Set(Action<bool> value)
        {
            value(true);
            return new DisposableAction(() => value(false));
        }
    }
}
