/*
 * Date and duration helpers: day boundaries that keep the input's Kind, and a compact text form
 * for a duration.
 */
namespace SyviDor.Remote.Shared.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime StartOfDay(this DateTime self)
        {
            return new DateTime(self.Year, self.Month, self.Day, 0, 0, 0, self.Kind);
        }

        public static DateTime EndOfDay(this DateTime self)
        {
            // The day ends at the last whole millisecond, so ticks after 23:59:59.999 fall outside
            // it.
            return new DateTime(self.Year, self.Month, self.Day, 23, 59, 59, 999, self.Kind);
        }
        
        public static string FormatDuration(this TimeSpan duration)
        {
            // For example, 1 day 2 h 3 min 4 s gives "1d 02:03:04"; under a day the day part is
            // left off.
            if (duration.TotalDays >= 1.0)
            {
                return $"{duration.Days}d {duration.Hours:D2}:{duration.Minutes:D2}:{duration.Seconds:D2}";
            }
            return $"{duration.Hours:D2}:{duration.Minutes:D2}:{duration.Seconds:D2}";
        }
    }
}
