/*
 * Entity linking a notification to one user, with read, opened and action flags and a nullable
 * ReadingDate.
 */
namespace DAL.AdditionalHR.Entities;

public class NotificationUser
{
    public int NotificationUserCode { get; set; }
    public int NotificationCode { get; set; }
    public int UserCode { get; set; }
    public bool IsReaded { get; set; }
    public bool IsOpened { get; set; }
    public bool ActionTaken { get; set; }
    public DateTime? ReadingDate { get; set; }

    public virtual Notification Notification { get; set; } = null!;
}
