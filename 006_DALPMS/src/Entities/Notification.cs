/*
 * Describes a notification with subject, body, creator, creation date, an optional entity code and
 * URL, a closed flag and per-user rows.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class Notification 
    {

        public int NotificationCode { get; set; }

        public int NotificationTypeCode { get; set; }

        public string Subject { get; set; } 

        public string Body { get; set; } 

        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }
         
        public int? EntityCode { get; set; }

        public string? NotificationUrl { get; set; }

        public bool IsClosed { get; set; }
        /// <summary>
        /// Starts as an empty list, so recipients can be added to a new notification without a null
        /// check.
        /// </summary>
        public virtual List<NotificationUser> NotificationUsers { get; set; } = [];
    }
}
