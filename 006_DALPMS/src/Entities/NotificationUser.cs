/*
 * Tracks one user's state for a notification through read, opened and action-taken flags. A
 * nullable ReadingDate records when it was read.
 */
using System;

namespace DAL.PMS.Entities
{
    public class NotificationUser 
    {
        public int NotificationUserCode { get; set; }

        public int NotificationCode { get; set; }

        public int UserCode { get; set; }

        public bool IsReaded { get; set; }

        public bool IsOpened { get; set; }

        public bool ActionTaken { get; set; }

        public DateTime? ReadingDate { get; set; }
        public virtual Notification Notification { get; set; }
    }
}
