using AutoMapper;
using Models.PMS.DTO;
using Models.PMS.ViewModels;
using System;
using System.Globalization;

namespace BLL.PMS
{
    public partial class AutoMapping : Profile
    {
        /// <summary>
        /// Reads the current thread's culture on every access, so the result can change.
        /// </summary>
        public static bool IsArabic
        {
            get
            {
                // Exact match on "ar-eg" only; other Arabic cultures like "ar-SA" or neutral "ar"
                // return false.
                return CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg";
            }
        }
    }
}
