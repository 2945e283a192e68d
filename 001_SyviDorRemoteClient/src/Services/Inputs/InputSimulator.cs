/*
 * Sends the builder's steps through Win32 SendInput: key combinations as virtual-key presses,
 * text as Unicode key events, waits as delays.
 */
using System.Runtime.InteropServices;
using SyviDor.Remote.Client.Resources.Localization;
using Windows.Win32.UI.Input.KeyboardAndMouse;

namespace SyviDor.Remote.Client.Services.Inputs;

public class InputSimulator : IInputSimulator
{
    private const uint KeyUp = 0x2, Unicode = 0x4;

    public async Task Simulate(Action<InputBuilder> build)
    {
        var builder = new InputBuilder();
        build(builder);
        foreach (var step in builder.Steps)
        {
            switch (step)
            {
                case TimeSpan delay:
                    await Task.Delay(delay);
                    break;
                case string text:
                    Send(text.SelectMany(c => new[] { Input(0, c, Unicode), Input(0, c, Unicode | KeyUp) }));
                    break;
                case (VIRTUAL_KEY[] modifiers, VIRTUAL_KEY key):
                    Send(modifiers.Select(m => Input((ushort)m, 0, 0))
                        .Concat([Input((ushort)key, 0, 0), Input((ushort)key, 0, KeyUp)])
                        .Concat(modifiers.Reverse().Select(m => Input((ushort)m, 0, KeyUp))));
                    break;
            }
        }
    }

    private static void Send(IEnumerable<INPUT> inputs)
    {
        var array = inputs.ToArray();
        if (SendInput((uint)array.Length, array, Marshal.SizeOf<INPUT>()) != array.Length)
            throw new ErrorMessageException(Texts.InputSimulator_Error);
    }

    private static INPUT Input(ushort virtualKey, ushort scan, uint flags) =>
        new() { Type = 1, Keyboard = new KEYBDINPUT { Vk = virtualKey, Scan = scan, Flags = flags } };

    [DllImport("user32.dll", SetLastError = true)]
    private static extern uint SendInput(uint count, INPUT[] inputs, int size);

    [StructLayout(LayoutKind.Sequential)]
    private struct INPUT
    {
        public uint Type;
        public KEYBDINPUT Keyboard;
        // The union of INPUT is as large as MOUSEINPUT, which is 8 bytes larger than KEYBDINPUT.
        private long _padding;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct KEYBDINPUT
    {
        public ushort Vk;
        public ushort Scan;
        public uint Flags;
        public uint Time;
        public IntPtr ExtraInfo;
    }
}
