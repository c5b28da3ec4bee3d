using SharedKernel.Global;
using System;
using System.Globalization;

namespace SharedKernel.Recruitment
{
   public static class HeaderDataProperties
    {
        /// <summary>
        /// Any culture other than en-US, including the invariant culture, maps to Asia_Western; the
        /// check is evaluated on each read.
        /// </summary>
        public static Languages CurrentLanguage =>
         CultureInfo.CurrentCulture.Name.ToLower() == "en-us" ? Languages.Northern_America : Languages.Asia_Western;

        public static TimeZoneInfo TimeZoneInfo { get; set; } = null;

        /// <summary>
        /// True exactly when CurrentLanguage is Asia_Western, since both compare the same culture
        /// name.
        /// </summary>
        public static bool IsSecondLang => CultureInfo.CurrentCulture.Name.ToLower() != "en-us";
    }
}
