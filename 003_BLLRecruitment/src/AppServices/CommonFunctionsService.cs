/*
 * Holds helpers for recruitment services that derive from this class: staging an in-app
 * notification for several users from an email template, converting UTC times to the server's
 * local time, and a reversible text encoding for URL values. The methods are protected, so only
 * derived services can call them. They all work through the unit of work passed to the
 * constructor. SendNotificationToUsers only adds to the repository, so the notification is written
 * when the calling service later commits.
 */
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using System.Text;

namespace BLL.Recruitment.AppServices
{
    public class CommonFunctionsService
    {
        #region Constructors

        private readonly IUnitOfWork _unitOfWork;
        public CommonFunctionsService(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }
        #endregion

        #region Protected Functions

        /// <summary>
        /// To Sent Notification To Users
        /// </summary>
        protected void SendNotificationToUsers(string notificationUrl,int userCode,int applyForJobCode,int personalInterviewStageCode,EmailTemplate emailTemplate,List<int> users)
        {
            // A null or empty recipient list returns before anything is built, so no notification
            // is added without at least one user.
            if (users==null||users.Count==0)
            {
                return;
            }
            // One notification takes its type, subject and body from the template. EntityCode
            // links it to the job application.
            var notification = new Notification
            {
                NotificationTypeCode= emailTemplate.EmailTemplateTypeCode,
                EntityCode= applyForJobCode,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.Body,
                CreatedBy = userCode,
                CreationDate = GetClientDateTime(DateTime.UtcNow),
                NotificationUrl= notificationUrl

            };
            // Each recipient becomes an unread child NotificationUser. For example, users {4, 9,
            // 12} give one notification with three child rows.
            foreach (var user in users)
            {
                notification.NotificationUsers.Add(new NotificationUser
                {
                    UserCode = user,
                    IsReaded = false
                });
            }
            // This is only staged in the repository. It reaches the database when the caller
            // commits the unit of work.
            _unitOfWork.notificationRepository.Add(notification);
            
        }
    
        /// <summary>
        /// Get DateTime in Local Zone
        /// </summary>
        protected DateTime GetClientDateTime(DateTime dateTime)
        {
            // Converts to the host machine's local time zone, so the result depends on the
            // server's settings.
            var arabStandardTime = TimeZoneInfo.Local;
            return TimeZoneInfo.ConvertTime(dateTime, arabStandardTime);
        }

        /// <summary>
        /// To Encrypt Url
        /// </summary>
        protected string EncryptUrl(string stringToEncrypt)
        {
            byte[] encrypted = Encoding.UTF8.GetBytes(stringToEncrypt);
            for (int c = 0; c < encrypted.Length; c++)
            {
                // XOR with the same character reverses itself, which is why DecryptUrl repeats
                // this loop after Base64 decoding.
                encrypted[c] = (byte)(encrypted[c] ^ 'S');
            }

            // Base64 turns the XORed bytes, which may not be valid UTF-8, into printable text.
            return Convert.ToBase64String(encrypted);

        }
        /// <summary>
        /// To Decrypt Url
        /// </summary>
        protected string DecryptUrl(string EncryptedText)
        {
            // Throws FormatException when the input is not valid Base64. The steps undo EncryptUrl
            // in reverse order.
            byte[] EncryptedByte = Convert.FromBase64String(EncryptedText);
            for (int i = 0; i < EncryptedByte.Length; i++)
            {
                EncryptedByte[i] = (byte)(EncryptedByte[i] ^ 'S');
            }
            return Encoding.UTF8.GetString(EncryptedByte);
        }

        #endregion
    }
}
