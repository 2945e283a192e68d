using System.Windows.Media;

namespace SyviDor.Remote.Client.Common;

public static class ColorUtils
{
    /// <summary>
    /// Moves the color the given percentage of the way towards white.
    /// </summary>
    public static Color Lighten(Color color, double percentage) => Blend(color, Colors.White, percentage);

    /// <summary>
    /// Moves the color the given percentage of the way towards black.
    /// </summary>
    public static Color Darken(Color color, double percentage) => Blend(color, Colors.Black, percentage);

    private static Color Blend(Color color, Color target, double percentage)
    {
        var f = Math.Clamp(percentage, 0, 100) / 100d;
        byte Mix(byte from, byte to) => (byte)Math.Round(from + (to - from) * f);
        return Color.FromArgb(color.A, Mix(color.R, target.R), Mix(color.G, target.G), Mix(color.B, target.B));
    }
}
