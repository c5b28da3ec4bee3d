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
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.DateTimeFormat.Calendar = calendarType == (byte)Calendar.UmAlQura ? new UmAlQuraCalendar() : new HijriCalendar();
            return date.ToString("yyyy/MM/dd", culture);
        }
    }
}
