/*
 * Date extensions: a Hijri string handed to DALTATO's converter, and a branch's local time found
 * from its country code in NodaTime's tz database.
 */
using NodaTime;
using NodaTime.TimeZones;
using SharedKernel.Global.Dto;

namespace SharedKernel.Global.Helper
{
    public static class DateUtilities
    {
        public static string ConvertDateToHijri(this DateTime date, byte calendarType = 0)
            => DALTATO.DateUtilities.DateTimeUtilities.ConvertDateToHijri(date, calendarType);

        /// <summary>
        /// The date in the time zone of the branch's country (app setting CountryCode); the server's zone when it has none.
        /// </summary>
        public static DateTime GetClientDateTime(this DateTime dateTime, BranchModel branch)
        {
            var countryCode = branch?.BranchAppSettings?
                .FirstOrDefault(s => s.AppSettingId == (int)ClientKeySetting.CountryCode)?.ValueSetting;
            // Takes the first zone the tz database lists for the country, so a country spanning
            // several zones always gets that one; the code is compared trimmed and
            // case-insensitively.
            var location = string.IsNullOrEmpty(countryCode) ? null : TzdbDateTimeZoneSource.Default.ZoneLocations?
                .FirstOrDefault(l => string.Equals(l.CountryCode, countryCode.Trim(), StringComparison.OrdinalIgnoreCase));
            if (location == null)
                return TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.Local);

            // ToUniversalTime treats an Unspecified value as server-local, so only a Utc value
            // passes through unchanged.
            var utc = dateTime.Kind == DateTimeKind.Utc ? dateTime : dateTime.ToUniversalTime();
            return Instant.FromDateTimeUtc(utc).InZone(DateTimeZoneProviders.Tzdb[location.ZoneId]).ToDateTimeUnspecified();
        }
    }
}
