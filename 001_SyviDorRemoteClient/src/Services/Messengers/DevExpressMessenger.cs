/*
 * IMessenger after DevExpress MVVM's messenger: recipients (and actions that are their own methods)
 * are held weakly, so registering does not keep a view model alive. Send calls the actions of every
 * live recipient registered for exactly the message's type.
 */
using System.Reflection;

namespace SyviDor.Remote.Client.Services.Messengers;

public class DevExpressMessenger : IMessenger
{
    private readonly List<(WeakReference Recipient, Type Type, Delegate? Action, MethodInfo Method)> _registrations = [];
    private readonly object _lock = new();

    public void Register<T>(object recipient, Action<T> action)
    {
        lock (_lock)
            _registrations.Add((new WeakReference(recipient), typeof(T), action.Target == recipient ? null : action, action.Method));
    }

    public void Send<T>(T message)
    {
        List<Action<T>> actions = [];
        lock (_lock)
        {
            _registrations.RemoveAll(r => !r.Recipient.IsAlive);
            foreach (var r in _registrations.Where(r => r.Type == typeof(T)))
                if (r.Action is Action<T> action)
                    actions.Add(action);
                else if (r.Recipient.Target is { } target)
                    actions.Add((Action<T>)Delegate.CreateDelegate(typeof(Action<T>), target, r.Method));
        }
        foreach (var action in actions)
            action(message);
    }
}
