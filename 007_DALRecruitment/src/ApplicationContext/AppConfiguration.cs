/*
 * Builds the folder paths and web addresses for recruitment files by chaining static properties,
 * each adding one segment to the one above it. ErpPhysicalPath feeds DcRootFolder, then
 * BranchFolder, then the Recruitment, EmailFiles and TempArchive trees, while ErpPublishURL feeds
 * the matching address tree. Branch data and codes are read live from ConnectionManager on every
 * get. ErpPhysicalPath, ErpPublishURL and ConnectionManager's branch must therefore be set before
 * any path is read. Only SqlConnectionString is per instance.
 */
using DAL.Recruitment.Entities;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.ApplicationContext
{
    public class AppConfiguration
    {
        /// <summary>
        /// Set from outside; when left null, string concatenation treats it as empty, so
        /// DcRootFolder yields just "_DC".
        /// </summary>
        public static string ErpPhysicalPath;
        public static string ErpPublishURL;

        /// <summary>
        /// Captures the branch connection string current at construction; a later
        /// SetAppConnectionString call does not change instances already made.
        /// </summary>
        public AppConfiguration()
        {
            SqlConnectionString = ConnectionManager.BranchConnectionString;
        }

        public static string StringRecruitFileFormatCode
        {
            get
            {
                return "0000000";
            }
        }

        /// <summary>
        /// Dereferences ConnectionManager.Branch, which stays null until SetAppConnectionString has
        /// loaded a branch row, so every path built on BranchFolder throws a NullReferenceException
        /// before then.
        /// </summary>
        public static string DCenterFolderName
        {
            get
            {
                return ConnectionManager.Branch.DCenterFolderName;
            }
        }

        public static string DcRootFolder
        {
            get
            {
                return ErpPhysicalPath + "_DC";
            }
        }

        public static string BranchFolder
        {
            get
            {
                // Example: ErpPhysicalPath "D:/Erp" and folder name "B7" give "D:/Erp_DC/B7"; the
                // trees below append their own segments to this.
                return DcRootFolder + "/" + DCenterFolderName;
            }
        }

        public static string RecruitmentFolder
        {
            get
            {
                return BranchFolder + "/Recruitment/";
            }
        }

        public static string RecruitmentFolderRecruitRequiredFiles
        {
            get
            {
                return RecruitmentFolder + "/RecruitRequiredFiles/";
            }
        }

        public static string RecruitmentFolderRecruitJob
        {
            get
            {
                return RecruitmentFolder + "/RecruitJob/";
            }
        }

        public static string RecruitmentFolderInterviewResult
        {
            get
            {
                return RecruitmentFolder + "/InterviewResult/";
            }
        }

        public static string EmailFilesFolder
        {
            get
            {
                return BranchFolder + "/EmailFiles/";
            }
        }

        public static string EmailFilesRecruitmentEvaluationFolder
        {
            get
            {
                return EmailFilesFolder + "/RecruitmentEvaluation/";
            }
        }

        public static string EmailFilesInterviewResultFolder
        {
            get
            {
                return EmailFilesFolder + "/InterviewResult/";
            }
        }

        public static string EmailFilesRecruitmentUserInterviewFolder
        {
            get
            {
                return EmailFilesFolder + "/RecruitmentUserInterview/";
            }
        }

        public static string EmailFilesHireCandidatesFolder
        {
            get
            {
                return EmailFilesFolder + "/HireCandidates/";
            }
        }

        public static string EmailFilesCompleteHiringDataFolder
        {
            get
            {
                return EmailFilesFolder + "/CompleteHiringData/";
            }
        }

        public static string TempArchiveFolder
        {
            get
            {
                return BranchFolder + "/TempArchive/";
            }
        }

        public static string RecruitmentUrl
        {
            get
            {
                // Built from ErpPublishURL rather than from BranchFolder, so it mirrors the
                // physical layout: publish root "X" and folder "B7" give "X_DC/B7/Recruitment/".
                return ErpPublishURL + "_DC/" + DCenterFolderName + "/Recruitment/";
            }
        }

        public static string InterviewResultURL
        {
            get
            {
                return RecruitmentUrl + "InterviewResult/";
            }
        }

        public static string PersonalDataURL
        {
            get
            {
                return RecruitmentUrl + "PersonalData/";
            }
        }

        public static string RecruitmentFolderPersonalData
        {
            get
            {
                return RecruitmentFolder + "/PersonalData/";
            }
        }

        /// <summary>
        /// ClientCode and BranchId return whatever ConnectionManager holds at the moment of the
        /// call; they are not cached here.
        /// </summary>
        public static int ClientCode
        {
            get
            {
                return ConnectionManager.ClientCode;
            }
        }

        public static string BranchName
        {
            get
            {
                return ConnectionManager.Branch.Name;
            }
        }

        public static int BranchId
        {
            get
            {
                return ConnectionManager.BranchId;
            }
        }

        public string SqlConnectionString { get; set; }
    }
}
