// Stand-in for the maker's framework (DALTATO): Hijri dates.
using System.Globalization;

namespace DALTATO.DateUtilities
{
    public enum Calendar : byte
    {
        UmAlQura = 0,
        Hijri = 1
    }

    public static class DateTimeUtilities
    {
        public static string ConvertDateToHijri(this DateTime date, byte calendarType = 0)
        {
            System.Globalization.Calendar calendar = calendarType == (byte)Calendar.UmAlQura ? new UmAlQuraCalendar() : new HijriCalendar();
            return $"{calendar.GetYear(date):0000}/{calendar.GetMonth(date):00}/{calendar.GetDayOfMonth(date):00}";
        }
    }
}
