/*
 * String and StringBuilder helpers for display text: flattening lines, truncating, null-tolerant
 * formatting, byte and speed units, and cleaning up file names.
 */
namespace SyviDor.Remote.Shared.Extensions
{
    public static class StringExtensions
    {
        public static string? Sanitize(this string? value)
        {
            return value
                ?.Replace("\r", " ")
                .Replace("\n", " ")
                .Trim();
        }

        public static string? Shorten(this string? value, int maxLength)
        {
            if (value == null)
                return null;
            if (value.Length <= maxLength)
                return value;
            // The ellipsis follows the first maxLength characters, so "abcdef" with 3 gives
            // "abc…"; a negative maxLength throws for any non-null value.
            return string.Concat(value.AsSpan(0, maxLength), "…");
        }

        public static string Format(this string self, params object?[] args)
        {
            return string.Format(self ?? string.Empty, args);
        }

        public static System.Text.StringBuilder TrimEnd(this System.Text.StringBuilder self)
        {
            // Edits the builder in place and returns the same builder for chaining.
            while (self.Length > 0 && char.IsWhiteSpace(self[self.Length - 1]))
            {
                self.Length--;
            }
            return self;
        }

        public static string EnsureEndsWith(this string self, string suffix)
        {
            if (self.EndsWith(suffix, StringComparison.Ordinal))
                return self;
            return self + suffix;
        }

        public static string FormatSpeed(this double bytesPerSecond)
        {
            string[] sizes = ["B/s", "KB/s", "MB/s", "GB/s"];
            int order = 0;

            // Divides by 1024 at each step and stops at GB/s, so 1536 gives "1.5 KB/s".
            while (bytesPerSecond >= 1024 && order < sizes.Length - 1)
            {
                order++;
                bytesPerSecond /= 1024;
            }

            return $"{bytesPerSecond:0.##} {sizes[order]}";
        }
        
        public static string FormatBytes(this long bytes)
        {
            string[] sizes = ["B", "KB", "MB", "GB", "TB"];
            int order = 0;
            double doubleBytes = bytes;

            // Stops at TB, so larger sizes show as large TB counts; negative counts stay in B.
            while (doubleBytes >= 1024 && order < sizes.Length - 1)
            {
                order++;
                doubleBytes /= 1024;
            }

            return $"{doubleBytes:0.##} {sizes[order]}";
        }

        public static string ToSafeFileName(this string fileName)
        {
            // The invalid set comes from the platform, so the same name may be changed differently
            // on Windows and Linux.
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            var returnValue = new System.Text.StringBuilder(fileName);
            foreach (var invalidFileNameChar in invalidFileNameChars)
            {
                returnValue.Replace(invalidFileNameChar, '_');
            }
            return returnValue.ToString();
        }
    }
}
