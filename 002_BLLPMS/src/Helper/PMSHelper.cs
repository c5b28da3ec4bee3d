/*
 * Groups appraisal-module helpers for mail, notifications, employee images and goal-objective
 * templates. SendMail passes a template's subject and body to the shared-kernel mail sender and,
 * when asked, also stores an in-app notification for the security users behind the recipient
 * employees. GetUsers and GetGoalObjectiveEmailTemplate prepare those inputs: recipient DTOs from
 * security users, and a template body rendered with Razor from a goal-setting detail. Image and
 * mail settings are read from the static AppConfiguration and ConnectionManager.Branch.
 */
using DAL.PMS;
using DAL.PMS.ApplicationContext;
using Models.PMS.Resource;
using SharedKernel.BLL;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using DAL.PMS.Entities;
using SharedKernel.PMS;

namespace BLL.PMS.Helper
{
    public static class PMSHelper
    {
        #region Methods

        #region SendMail

        public static void SendMail(IUnitOfWork _unitOfWork, EmailTemplateDto emailTemplate, int actionBy, List<EmployeeDto> lstMailAddresses, SharedKernel.Global.SendEmailSetting.SendMailData sendMailData, long transactionCode, bool isSendNotificationToUser, string notificationUrl = "")
        {
            // The DTO only bundles the inputs; the subject and body sent below are read back out
            // of it.
            var sendMail = new SendCommonMailDto()
            {
                EmailTemplateDto = emailTemplate,
                ActionBy = actionBy,
                lstMailAddresses = lstMailAddresses
            };

            // The mail goes out under the Appraisal module with an empty second recipient list and
            // a null argument after it; the send and general-password flags come from sendMailData
            // and the branch connection string from configuration.
            SharedKernel.BLL.ExtensionMethods.SendMailWithEmbeddedImagesAsync(
                SystemModules.Appraisal,
                lstMailAddresses,
                new List<EmployeeDto>(),
                null,
                sendMail.EmailTemplateDto.Subject,
                sendMail.EmailTemplateDto.Body,
                transactionCode,
                actionBy,
                sendMailData.IsSendMail,
                sendMailData.IsGeneralPassword,
                AppConfiguration.BranchConnectionString,
                string.Empty);

            #region Send Notification To User System

            // The notification is written only when isSendNotificationToUser is set, after the
            // mail call has been made.
            if (isSendNotificationToUser)
            {
                SendNotificationToUser(_unitOfWork, actionBy, lstMailAddresses, transactionCode, emailTemplate, notificationUrl);
            }

            #endregion
        }

        public static void SendNotificationToUser(IUnitOfWork _unitOfWork, int actionBy, List<EmployeeDto> lstMailAddresses, long entityCode, EmailTemplateDto emailTemplate, string notificationUrl = "")
        {
            // Recipients are mapped from employee codes to security users, and each user found
            // gets one NotificationUser row marked unread.
            var users = _unitOfWork.SecurityUserRepo.GetUsersByEmployees(lstMailAddresses.Select(p => p.EmployeeCode).ToList());
            var notification = new Notification
            {
                NotificationTypeCode = emailTemplate.EmailTemplateTypeCode,
                EntityCode = (int)entityCode,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.Body,
                CreatedBy = actionBy,
                CreationDate = DateTime.Now,
                NotificationUrl = notificationUrl,
                NotificationUsers = users.Select(p => new NotificationUser
                {
                    UserCode = p.SecurityUserCode,
                    IsReaded = false
                }).ToList()
            };

            _unitOfWork.PerformanceSysCommonRepo.AddNotification(notification);
            // Commit saves the notification together with any other pending change on the same
            // unit of work.
            _unitOfWork.Commit();
        }
        #endregion SendMail

        #region GetImagePathUser

        /// <summary>
        /// Returns the public image URL. On return, imagePath holds the relative backslash path
        /// when the photo file exists, the full default-image URL when it does not, and an empty
        /// string if the publish URL is null or any exception is thrown.
        /// </summary>
        public static string GetImagePathUser(string employeeCode, bool? gender, out string imagePath)
        {
            imagePath = string.Empty;
            try
            {
                var localStorageManagement = new LocalStorageManagement();
                string connectionFilesPath = AppConfiguration.ErpPhysicalPath;
                if (AppConfiguration.ErpPublishURL == null)
                {
                    return string.Empty;
                }
                // A trailing slash is added only when missing, so both "site" and "site/" yield
                // one slash before the path.
                string publishURL = AppConfiguration.ErpPublishURL.EndsWith('/') ? AppConfiguration.ErpPublishURL : AppConfiguration.ErpPublishURL + "/";

                // This backslash form is appended to ErpPhysicalPath to check that the file
                // exists, while the URL below uses forward slashes.
                string mappedPath = $"\\_DC\\{ConnectionManager.Branch.DCenterFolderName}\\EmployeesImage\\{employeeCode}\\0.Png";
                imagePath = Path.Combine(mappedPath);

                string publicPath = $"{publishURL}_DC/{ConnectionManager.Branch.DCenterFolderName}/EmployeesImage/{employeeCode}/0.png";

                if (File.Exists(connectionFilesPath + imagePath))
                {
                    return publicPath;
                }

                // A false gender chooses the woman image, true the man image, and null the
                // anonymous one.
                imagePath = gender.HasValue ? (gender == false ? "/Content/WomanEmployee.png" : "/Content/ManEmployee.png") : "/Content/anymnousImage.png";

                // Both the out value and the returned value become the same full URL for the
                // default image.
                imagePath = publicPath = publishURL + imagePath;

                return publicPath;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion GetImagePathUser

        #region Goal objective mails
        public static List<EmployeeDto> GetUsers(IUnitOfWork _unitOfWork, List<int> userCodes)
        {
            // A security user without an employee code gets EmployeeCode 0.
            return [.. _unitOfWork.SecurityUserRepo.GetSecurityUserByCods(userCodes).Select(p => new EmployeeDto()
            {
                EMail = p.Email,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                EmployeeCode = p.EmployeeCode.GetValueOrDefault()
            })];
        }

        public static EmailTemplateDto GetGoalObjectiveEmailTemplate(IUnitOfWork _unitOfWork, AutoMapper.IMapper _mapper, int templateCode, DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingDetail detail)
        {
            var emailTemplate = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(templateCode);
            var emailTemplateDto = _mapper.Map<EmailTemplateDto>(emailTemplate);
            // Every navigation on detail, from the goal setting through to the evaluation, company
            // goal, goal type and measure tool, must be loaded, or reading it throws
            // NullReferenceException.
            var fields = new Models.PMS.PerformanceSystem.AppraisalGoalObjectiveFields
            {
                Name = detail.AppraisalGoalSetting.AppraisalSetting.Evaluation.Name,
                Arabic_Name = detail.AppraisalGoalSetting.AppraisalSetting.Evaluation.Arabic_Name,
                CompanyGoalName = detail.CompanyGoal.Name,
                CompanyGoalNameAR = detail.CompanyGoal.Arabic_Name,
                GoalTypeName = detail.GoalType.Name,
                GoalTypeNameAR = detail.GoalType.Arabic_Name,
                MeasureToolName = detail.MeasureTool.Name,
                MeasureToolNameAR = detail.MeasureTool.Arabic_Name,
                Weight = detail.Weight.ToString(),
                Target = detail.Target.ToString()
            };
            // Only the body is rendered with the goal fields; the subject keeps the stored
            // template text.
            emailTemplateDto.Body = SharedKernel.Global.Helper.ExtentionMethods.RazorParse(emailTemplateDto.Body, fields);
            return emailTemplateDto;
        }
        #endregion Goal objective mails
        #endregion
    }
}
