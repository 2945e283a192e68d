using Windows.Win32.UI.Input.KeyboardAndMouse;

namespace SyviDor.Remote.Client.Services.Inputs;

/// <summary>
/// Types keys and text into the window that has the focus.
/// </summary>
public interface IInputSimulator
{
    Task Simulate(Action<InputBuilder> build);
}

/// <summary>
/// Collects the steps of one simulation; each method returns the builder for chaining.
/// </summary>
public class InputBuilder
{
    internal List<object> Steps { get; } = [];

    /// <summary>
    /// Presses the key while the modifier is held.
    /// </summary>
    public InputBuilder Keys(VIRTUAL_KEY modifier, VIRTUAL_KEY key) => Keys([modifier], key);

    public InputBuilder Keys(VIRTUAL_KEY[] modifiers, VIRTUAL_KEY key) { Steps.Add((modifiers, key)); return this; }

    public InputBuilder Key(VIRTUAL_KEY key) => Keys([], key);

    public InputBuilder Text(string text) { Steps.Add(text); return this; }

    public InputBuilder WaitSeconds(double seconds) { Steps.Add(TimeSpan.FromSeconds(seconds)); return this; }
}
