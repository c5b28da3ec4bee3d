/*
 * Exposes branch-specific settings. The connection string and branch data come from
 * ConnectionManager, while callers must set the static ErpPhysicalPath and ErpPublishURL before
 * reading any folder or URL property. Each access rebuilds the folder paths by string
 * concatenation, layered as ErpPhysicalPath, then /_DC, then the branch folder, then a subfolder.
 * Nothing is cached, so a change to either static or to the current branch shows up on the next
 * read.
 */
using SharedKernel.Training;
using System;
using System.Globalization;
using SharedKernel.Global;
namespace DAL.Training.ApplicationContext
{
    public class AppConfiguration
    {
        public AppConfiguration()
        {
             // Copies the value once at construction, so later changes to
             // ConnectionManager.BranchConnectionString do not reach an existing instance, unlike
             // the static BranchConnectionString below.
             SqlConnectionString = ConnectionManager.BranchConnectionString;
        }
        public string SqlConnectionString { get; set; }
        public static string DCenterFolderName
        {
            get
            {
                return ConnectionManager.Branch.DCenterFolderName;
            }
        }
        public static string BranchConnectionString
        {
            get
            {
                return ConnectionManager.BranchConnectionString;
            }
        }
        public static string ErpPhysicalPath { get; set; }
        public static string ErpPublishURL { get; set; }
        public static bool IsHijri { get { return false; } }
        public static string DcRootFolder { get { return ErpPhysicalPath + "/_DC"; } }
        /// <summary>
        /// Example: ErpPhysicalPath "C:/erp" and DCenterFolderName "B1" give "C:/erp/_DC/B1". A
        /// null ErpPhysicalPath concatenates as empty, giving "/_DC/B1".
        /// </summary>
        public static string BranchFolder { get { return DcRootFolder + "/" + DCenterFolderName; } }

        public static string BranchLogo { get { return BranchFolder + "/" + ConnectionManager.dbName + "_logo.png"; } }
        public static string TrainingFolder { get { return BranchFolder + "/Training/"; } }
        public static string TrainingFolderURL { get { return ErpPublishURL + "/_DC/" + DCenterFolderName + "/Training/"; } }
        public static string WorkFlowFolder { get { return "WorkFlow"; } }

        public static string TempArchiveFolder { get { return BranchFolder + "/TempArchive/"; } }
        public static Languages CurrentLanguage
        {
            get
            {
                // Only the culture ar-EG, matched without regard to case by lowercasing, yields
                // Arabic; ar-SA or plain ar fall through to English.
                if (System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg")
                    return Languages.Arabic;
                else
                    return Languages.English;
            }
        }
        public static bool IsArabic
        {
            get
            {
                return CurrentLanguage == Languages.Arabic;
            }
        }

        public static string EmailFilesFolder { get { return BranchFolder + "/EmailFiles/"; } }

        public static string CountryCode
        {
            get
            {
                return ConnectionManager.CountryCode;
            }
        }
        public static int BranchId
        {
            get
            {
                return ConnectionManager.BranchId;
            }
        }

    }
}
