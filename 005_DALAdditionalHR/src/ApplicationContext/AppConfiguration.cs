/*
 * Holds application-wide settings built from the static state in ConnectionManager and the current
 * culture. The connection string is copied once in the constructor, the language is picked from
 * the culture name, and folder paths are joined by plain string concatenation: DcRootFolder, then
 * BranchFolder, then TempArchiveFolder.
 */
using System.Globalization;
using SharedKernel.Global;

namespace DAL.AdditionalHR.ApplicationContext
{
    public class AppConfiguration
    {
        public static string ErpPhysicalPath;
        public static string ErpPublishURL;
        public string SqlConnectionString { get; set; }

        public string OldArchiveRoot => "~";
        public readonly string _password = "<PASSWORD>";
        public AppConfiguration()
        {
            // Copied once here, so later changes to ConnectionManager are not seen by this
            // instance; the static BranchConnectionString reads the live value instead.
            SqlConnectionString = ConnectionManager.BranchConnectionString;


        }

        /// <summary>
        /// Only the culture name "ar-eg", in any letter case, gives Arabic; "ar-SA" gives English.
        /// </summary>
        public static Languages CurrentLanguage
        {
            // ReSharper disable once StringLiteralTypo
            get { return CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg" ? Languages.Arabic : Languages.English; }
        }


        public static TimeZoneInfo TimeZoneInfo { get; set; }


        /// <summary>
        /// Reading this before ConnectionManager.Branch is loaded throws NullReferenceException.
        /// </summary>
        public static string DCenterFolderName => ConnectionManager.Branch.DCenterFolderName;
        public static bool IsArabicLanguage => CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg";
        public static string BranchConnectionString => ConnectionManager.BranchConnectionString;

        public static string DcRootFolder => ErpPhysicalPath + "_DC";

        public static string TempArchiveFolder => BranchFolder + "/TempArchive/";
        /// <summary>
        /// With ErpPhysicalPath "C:/Erp" and folder "B1", this gives "C:/Erp_DC/B1" and
        /// TempArchiveFolder "C:/Erp_DC/B1/TempArchive/".
        /// </summary>
        public static string BranchFolder => DcRootFolder + "/" + DCenterFolderName;

        public static string UserCodeStringFormat => "0000000";
        /// <summary>
        /// ActionBy 42 becomes "0000042".
        /// </summary>
        public static string CurrentUserFolderName => ConnectionManager.ActionBy.ToString(UserCodeStringFormat);
    }
}
