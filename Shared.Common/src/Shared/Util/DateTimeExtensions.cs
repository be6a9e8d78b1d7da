/*
 * EndOfDay gives the day's last tick: 14:30 on a day becomes 23:59:59.9999999 that same day.
 */
namespace Shared.Util;

public static class DateTimeExtensions
{
    public static DateTime EndOfDay(this DateTime dateTime) => dateTime.Date.AddDays(1).AddTicks(-1);
}
