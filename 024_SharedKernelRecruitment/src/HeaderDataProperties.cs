using SharedKernel.Global;
using System;
using System.Globalization;

namespace SharedKernel.Recruitment
{
   public static class HeaderDataProperties
    {
        /// <summary>
        /// Any culture other than en-US, including the invariant culture, maps to Arabic; the
        /// check is evaluated on each read.
        /// </summary>
        public static Languages CurrentLanguage =>
         CultureInfo.CurrentCulture.Name.ToLower() == "en-us" ? Languages.English : Languages.Arabic;

        public static TimeZoneInfo TimeZoneInfo { get; set; } = null;

        /// <summary>
        /// True exactly when CurrentLanguage is Arabic, since both compare the same culture
        /// name.
        /// </summary>
        public static bool IsSecondLang => CultureInfo.CurrentCulture.Name.ToLower() != "en-us";
    }
}
