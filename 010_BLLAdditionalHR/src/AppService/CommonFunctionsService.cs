/*
 * Turns an email template into a notification with one unread recipient row per user code, and
 * queues it in the unit of work. When the call is an edit, it first queues removal of earlier
 * notifications for the same entity whose URL contains the given URL, along with their recipient
 * rows. No code here calls Commit, so the caller must save the changes.
 */
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.UnitOfWork;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.AdditionalHR.AppService
{
    public class CommonFunctionsService
    {
        private readonly IUnitOfWork _unitOfWork;
        public CommonFunctionsService(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        protected void SendNotificationToUsers(string notificationUrl, int userCode, int entityCode, EmailTemplate emailTemplate, List<int> users, bool isEdit = false)
        {
            // An empty or null user list returns early, so the edit cleanup is skipped as well.
            if (users == null || users.Count == 0) return;
            Notification notification = new()
            {
                NotificationTypeCode = emailTemplate.EmailTemplateTypeCode,
                EntityCode = entityCode,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.Body,
                CreatedBy = userCode,
                CreationDate = GetClientDateTime(DateTime.UtcNow),
                NotificationUrl = notificationUrl,
            };
            foreach (var user in users)
            {
                notification.NotificationUsers.Add(new NotificationUser { UserCode = user, IsReaded = false });
            }
            if (isEdit)
            {
                // Matching uses a substring test on the URL, so any stored URL containing this one
                // is removed too.
                RemoveRange(entityCode, notificationUrl);
            }
            _unitOfWork.Repository<Notification>().Add(notification);
        }
        private void RemoveRange(int entityCode, string notificationUrl)
        {
            List<Notification> lstNotifications = _unitOfWork.Repository<Notification>()
             .GetAllQueryable().Where(n => n.EntityCode == entityCode)
             .Where(n => n.NotificationUrl.Contains(notificationUrl))
             .Include(n => n.NotificationUsers).ToList();
            foreach (var notif in lstNotifications)
            {
                // Recipient rows are queued for removal before their parent notifications, and
                // Include above loads them so they can be passed here.
                _unitOfWork.Repository<NotificationUser>().RemoveRange(notif.NotificationUsers);
            }
            _unitOfWork.Repository<Notification>().RemoveRange(lstNotifications);
        }
        static DateTime GetClientDateTime(DateTime dateTime)
        {
            // Converts the UTC timestamp into the server machine's local time zone.
            return TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.Local);
        }
    }
}
