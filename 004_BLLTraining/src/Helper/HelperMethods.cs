/*
 * Static helpers for the training services. Two methods build a public URL for a file in a
 * course's folder, but only when the file exists on disk. The others send course-plan emails whose
 * body is a stored template filled with fields from the course plan. SendMail loads and fills the
 * template through GetEmailTemplate, passes subject and body to the shared mail sender, and can
 * also store an in-app notification for the recipients, which commits on the caller's unit of
 * work. Paths, URLs and the connection string are read from ApplicationContext.AppConfiguration on
 * every call.
 */
using AutoMapper;
using DAL.Training;
using ApplicationContext = DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.BLL;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using System.Net.Mail;

namespace BLL.Training.Helper
{
    public static class HelperMethods
    {
        /// <summary>
        /// Pads course codes to seven digits, so 42 becomes "0000042"; codes longer than seven
        /// digits print in full.
        /// </summary>
        private const string courseCodeFormat = "0000000";
        /// <summary>
        /// Returns "" instead of a URL when ErpPublishURL is not configured, when the file is
        /// absent, or when any exception is raised, so callers must treat "" as "no photo".
        /// </summary>
        public static string GetCourseCoverPhotoFileURL(int courseCode, string fileName)
        {
            try
            {
                var erpPhysicalPath = ApplicationContext.AppConfiguration.ErpPhysicalPath;
                var ErpPublishURL = ApplicationContext.AppConfiguration.ErpPublishURL;
                if (string.IsNullOrEmpty(ErpPublishURL))
                {
                    return string.Empty;
                }
                if (!ErpPublishURL.EndsWith('/'))
                {
                    ErpPublishURL = ErpPublishURL + "/";
                }

                // The file is looked up where LocalStorageManagement writes it, e.g. "D:/T",
                // course 42 and "a.jpg" give "D:/T/0000042/a.jpg".
                string physicalPath = System.IO.Path.Combine(ApplicationContext.AppConfiguration.TrainingFolder + "/" + courseCode.ToString(courseCodeFormat) + "/", fileName);
                // TrainingFolderURL is used as configured. With "/files", course 42 and "a.jpg",
                // the result is "/files/0000042/a.jpg".
                string urlPath = $"{ApplicationContext.AppConfiguration.TrainingFolderURL}/{courseCode.ToString(courseCodeFormat)}/{fileName}";
                // Only the file's presence on disk is checked; the URL itself is never tested.
                if (System.IO.File.Exists(physicalPath))
                {
                    return urlPath;
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                // Any failure here, such as a null configuration object or a bad path, gives ""
                // rather than an exception.
                return string.Empty;
            }
        }
        /// <summary>
        /// Uses the same folder layout and the same rules for "" as the cover-photo lookup, so
        /// media files and cover photos share one folder per course.
        /// </summary>
        public static string GetMediaFileURL(int courseCode, string fileName)
        {
            try
            {
                var erpPhysicalPath = ApplicationContext.AppConfiguration.ErpPhysicalPath;
                var ErpPublishURL = ApplicationContext.AppConfiguration.ErpPublishURL;
                if (string.IsNullOrEmpty(ErpPublishURL))
                {
                    return string.Empty;
                }
                if (!ErpPublishURL.EndsWith('/'))
                {
                    ErpPublishURL = ErpPublishURL + "/";
                }

                string physicalPath = System.IO.Path.Combine(ApplicationContext.AppConfiguration.TrainingFolder + "/" + courseCode.ToString(courseCodeFormat) + "/", fileName);
                // The URL mirrors the disk layout: folder URL, padded course code, then file name.
                string urlPath = $"{ApplicationContext.AppConfiguration.TrainingFolderURL}/{courseCode.ToString(courseCodeFormat)}/{fileName}";
                if (System.IO.File.Exists(physicalPath))
                {
                    return urlPath;
                }
                else
                    return string.Empty;

            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
     
        /// <summary>
        /// actionByEmployeeName and registrationStatus only fill registration templates;
        /// published-plan mails ignore them. The notification step runs only when
        /// isSendNotificationToUser is true.
        /// </summary>
        public static void SendMail(IMapper _mapper, IUnitOfWork _unitOfWork, CoursePlan coursePlan, int actionBy, List<EmployeeDto> lstMailAddresses, EmailTemplateTypesCode emailTemplateTypesCode, SharedKernel.Global.SendEmailSetting.SendMailData sendMailData, string actionByEmployeeName = null, string registrationStatus = null, bool isSendNotificationToUser = false)
        {
            var emailTemplate = GetEmailTemplate(_mapper, _unitOfWork, coursePlan, emailTemplateTypesCode, actionByEmployeeName, registrationStatus);
            SendCommonMailDto sendCommonMailDto = new()
            {
                EmailTemplateDto = emailTemplate,
                ActionBy = actionBy,
                lstMailAddresses = lstMailAddresses
            };
            // Sends to lstMailAddresses with an empty second recipient list and no attachments.
            // The course plan code goes along as the entity reference, and the IsSendMail and
            // IsGeneralPassword flags are forwarded unchanged.
            SharedKernel.BLL.ExtensionMethods.SendMailWithEmbeddedImagesAsync(
                SystemModules.Training,
                lstMailAddresses,
                new List<EmployeeDto>(),
                (List<Attachment>)null,
                sendCommonMailDto.EmailTemplateDto.Subject,
                sendCommonMailDto.EmailTemplateDto.Body,
                (long)coursePlan.CoursePlanCode,
                actionBy,
                sendMailData.IsSendMail,
                sendMailData.IsGeneralPassword,
                ApplicationContext.AppConfiguration.BranchConnectionString,
                string.Empty);

            // The notification reuses the same filled subject and body as the email.
            if (isSendNotificationToUser)
            {
                SendNotificationToUser(_unitOfWork, actionBy, lstMailAddresses, coursePlan.CoursePlanCode, emailTemplate);
            }

        }
        /// <summary>
        /// Maps the recipients' employee codes to security users, then stores one Notification with
        /// an unread NotificationUser row for each user returned. It commits the unit of work
        /// passed in, so this method itself saves the notification.
        /// </summary>
        private static void SendNotificationToUser(IUnitOfWork _unitOfWork
          , int actionBy, List<EmployeeDto> lstMailAddresses,
             int entityCode, EmailTemplateDto emailTemplate)
        {
            var employeeCodes = lstMailAddresses.Select(p => p.EmployeeCode).ToList();
            // Send notif to user
            var users = _unitOfWork.CommonRepo.GetUsersByEmployees(employeeCodes.ToList());
            // The notification type is the template's type code, CreationDate is local time, and
            // NotificationUrl is left empty.
            Notification notification = new()
            {
                NotificationTypeCode = emailTemplate.EmailTemplateTypeCode,
                EntityCode = entityCode,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.Body,
                CreatedBy = actionBy,
                CreationDate = DateTime.Now,
                NotificationUrl = "",
                NotificationUsers = users.Select(p => new NotificationUser { UserCode = p.SecurityUserCode, IsReaded = false }).ToList(),
            };
            _unitOfWork.CommonRepo.AddNotification(notification);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Loads the template whose key is the enum's numeric value and maps it to a DTO. Only Body
        /// is filled; Subject stays as stored. The actionBy parameter here is the display name,
        /// which SendMail passes as actionByEmployeeName.
        /// </summary>
        public static EmailTemplateDto GetEmailTemplate(IMapper _mapper, IUnitOfWork _unitOfWork, CoursePlan coursePlan,
             EmailTemplateTypesCode emailTemplateTypesCode, string actionBy, string registrationStatus)
        {
            var emailTemplate = _unitOfWork.CommonRepo.GetEmailTemplate((int)emailTemplateTypesCode);
            var emailTemplateDto = _mapper.Map<EmailTemplateDto>(emailTemplate);


            // Every filled case reads coursePlan.Course, so the plan must arrive with its Course
            // loaded. Dates use the fixed "yyyy-MM-dd" pattern, and the course name is Arabic_Name
            // when AppConfiguration.IsArabic is set.
            switch (emailTemplateTypesCode)
            {
                case EmailTemplateTypesCode.CoursePlanPublished:
                    CoursePlanPublishedFields coursePlanPublishedFields = new CoursePlanPublishedFields
                    {
                        CoursePlanNumber = coursePlan.CoursePlanNumber.ToString(),
                        CourseName = ApplicationContext.AppConfiguration.IsArabic ? coursePlan.Course.Arabic_Name : coursePlan.Course.Name,
                        FromDate = coursePlan.FromDate.ToString("yyyy-MM-dd"),
                        ToDate = coursePlan.ToDate.ToString("yyyy-MM-dd"),
                    };
                    // The result of RazorParse with the fields object replaces the stored body
                    // text.
                    emailTemplateDto!.Body = emailTemplateDto.Body.RazorParse(coursePlanPublishedFields);
                    break;
                // The three registration cases add RegistrationStatus and ActionBy to the four
                // fields that published-plan mails use.
                case EmailTemplateTypesCode.CoursePlanRegistration:
                    CoursePlanRegistrationFields coursePlanRegistrationFields = new CoursePlanRegistrationFields
                    {
                        CoursePlanNumber = coursePlan.CoursePlanNumber.ToString(),
                        CourseName = ApplicationContext.AppConfiguration.IsArabic ? coursePlan.Course.Arabic_Name : coursePlan.Course.Name,
                        FromDate = coursePlan.FromDate.ToString("yyyy-MM-dd"),
                        ToDate = coursePlan.ToDate.ToString("yyyy-MM-dd"),
                        RegistrationStatus = registrationStatus,
                        ActionBy = actionBy
                    };
                    emailTemplateDto!.Body = emailTemplateDto.Body.RazorParse(coursePlanRegistrationFields);
                    break;
                case EmailTemplateTypesCode.CoursePlanRegistrationCancel:
                    CoursePlanRegistrationCancelFields coursePlanRegistrationCancelFields = new CoursePlanRegistrationCancelFields
                    {
                        CoursePlanNumber = coursePlan.CoursePlanNumber.ToString(),
                        CourseName = ApplicationContext.AppConfiguration.IsArabic ? coursePlan.Course.Arabic_Name : coursePlan.Course.Name,
                        FromDate = coursePlan.FromDate.ToString("yyyy-MM-dd"),
                        ToDate = coursePlan.ToDate.ToString("yyyy-MM-dd"),
                        RegistrationStatus = registrationStatus,
                        ActionBy = actionBy
                    };
                    emailTemplateDto!.Body = emailTemplateDto.Body.RazorParse(coursePlanRegistrationCancelFields);
                    break;
                case EmailTemplateTypesCode.CoursePlanRegistrationStatusChange:
                    CoursePlanRegistrationStatusChangeFields coursePlanRegistrationStatusChangeFields = new CoursePlanRegistrationStatusChangeFields
                    {
                        CoursePlanNumber = coursePlan.CoursePlanNumber.ToString(),
                        CourseName = ApplicationContext.AppConfiguration.IsArabic ? coursePlan.Course.Arabic_Name : coursePlan.Course.Name,
                        FromDate = coursePlan.FromDate.ToString("yyyy-MM-dd"),
                        ToDate = coursePlan.ToDate.ToString("yyyy-MM-dd"),
                        RegistrationStatus = registrationStatus,
                        ActionBy = actionBy
                    };
                    emailTemplateDto!.Body = emailTemplateDto.Body.RazorParse(coursePlanRegistrationStatusChangeFields);
                    break;
                // Any other template type is returned with its stored body unchanged.
                default:
                    break;
            }
            return emailTemplateDto;
        }
    }
}
