/*
 * Converts a time into the shared client zone, which must be set beforehand.
 */
using System;

namespace SharedKernel.PMS
{
    public class HelperMethods
    {
        public static DateTime GetClientDateTime(DateTime dateTime)
        {
            var clientTimeZoneInfo = HeaderDataProperties.TimeZoneInfo;

            // Passing a null zone here throws an ArgumentNullException.
            return TimeZoneInfo.ConvertTime(dateTime, clientTimeZoneInfo);
        }
    }
}
