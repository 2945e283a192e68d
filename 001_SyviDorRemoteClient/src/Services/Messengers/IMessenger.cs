namespace SyviDor.Remote.Client.Services.Messengers;

/// <summary>
/// Delivers messages to every recipient registered for the message's type.
/// </summary>
public interface IMessenger
{
    void Register<T>(object recipient, Action<T> action);

    void Send<T>(T message);
}
