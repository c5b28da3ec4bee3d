/*
 * Builds public URLs for attachment files kept under configured folders, and maps a nullable AI
 * approval status byte to a localized label. Both URL helpers put the file in a subfolder named by
 * the zero-padded id, both on disk and in the URL, and return an empty string instead of throwing
 * when anything fails.
 */
using DAL.Recruitment;
using Microsoft.EntityFrameworkCore;
using Models.Recruitment.Resource;
using System;
using System.IO;
using ApplicationContext = DAL.Recruitment.ApplicationContext;

namespace BLL.Recruitment.Helper
{
    public static class HelperMethods
    {
        /// <summary>
        /// Pads ids to seven digits, so 42 becomes "0000042" in both the disk folder and the URL
        /// segment.
        /// </summary>
        const string Format = "0000000";

        // دریافت فایل ضمیمه نتایج مصاحبه
        public static string GetInterviewResultPhotoFileURL(int id, string fileName)
        {
            try
            {
                // Without a configured publish URL no link is returned, even if the file exists.
                if (String.IsNullOrEmpty(ApplicationContext.AppConfiguration.ErpPublishURL))
                    return String.Empty;

                var path = System.IO.Path.Combine(ApplicationContext.AppConfiguration.RecruitmentFolderInterviewResult, id.ToString(Format), fileName);
                var url = ApplicationContext.AppConfiguration.InterviewResultURL + id.ToString(Format) + "/" + fileName;
                // The URL is only given out when the file is actually present at the matching disk
                // path.
                if (System.IO.File.Exists(path))
                    return url;
                else
                    return string.Empty;
            }
            catch (Exception)
            {
                // Any failure, such as a null fileName rejected by Path.Combine, yields an empty
                // string for the caller.
                return string.Empty;
            }
        }

        // دریافت فایل ضمیمه اطلاعات فردی
        public static string GetPersonalDataPhotoFileURL(int id, string fileName)
        {
            try
            {
                if (String.IsNullOrEmpty(ApplicationContext.AppConfiguration.ErpPublishURL))
                    return String.Empty;

                // Same layout as the interview result helper, but under the personal data folder
                // and URL.
                var path = System.IO.Path.Combine(ApplicationContext.AppConfiguration.RecruitmentFolderPersonalData, id.ToString(Format), fileName);
                var url = ApplicationContext.AppConfiguration.PersonalDataURL + id.ToString(Format) + "/" + fileName;
                if (System.IO.File.Exists(path))
                    return url;
                else
                    return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        // get ai approval status name
        public static string GetAiApprovalStatusName(byte? status)
        {
            if (!status.HasValue)
                return string.Empty;
            // A byte that matches none of the four cases falls to the default and yields an empty
            // label.
            switch ((AiApprovalStatusEnum)status.Value)
            {
                case AiApprovalStatusEnum.Approved: return RecruitmentCommonRes.ApprovedLabel;
                case AiApprovalStatusEnum.Review: return RecruitmentCommonRes.ReviewLabel;
                case AiApprovalStatusEnum.WeakMatch: return RecruitmentCommonRes.WeakMatchLabel;
                case AiApprovalStatusEnum.Rejected: return RecruitmentCommonRes.RejectedLabel;
                default: return string.Empty;
            }
        }
    }
}
