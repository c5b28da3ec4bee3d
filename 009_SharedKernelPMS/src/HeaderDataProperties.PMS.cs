/*
 * Holds process-wide language and time zone state, which every caller and thread shares.
 */
using System;
using SharedKernel.Global;

namespace SharedKernel.PMS;

public static class HeaderDataProperties
{
    /// <summary>
    /// Only a current culture of "ar-EG", compared case-insensitively, yields Arabic; "ar-SA" or
    /// any other culture yields English.
    /// </summary>
    public static Languages CurrentLanguage => System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg" ? Languages.Arabic : Languages.English;
    public static TimeZoneInfo TimeZoneInfo { get; set; }
    public static bool IsArabicLanguage => System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg";
}
