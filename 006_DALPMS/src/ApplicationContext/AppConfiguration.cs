/*
 * Supplies the current UI language and the branch connection string. The instance property copies
 * ConnectionManager's value at construction, while the static property reads it live, so only the
 * static one sees a later SetAppConnectionString.
 */
using System;
using System.Globalization;

#nullable disable
namespace DAL.PMS.ApplicationContext
{
    public class AppConfiguration
    {
        public static string ErpPhysicalPath;
        public static string ErpPublishURL;

        public AppConfiguration()
        {
            SqlConnectionString = ConnectionManager.BranchConnectionString;
        }

        /// <summary>
        /// Only the culture ar-EG, in any casing, gives Arabic; other Arabic cultures such as ar-SA
        /// fall back to English, as does en-US.
        /// </summary>
        public static SharedKernel.Global.Languages CurrentLanguage => CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg" ? SharedKernel.Global.Languages.Arabic : SharedKernel.Global.Languages.English;



        public string SqlConnectionString { get; set; }

        public static string BranchConnectionString => ConnectionManager.BranchConnectionString;
    }
}
