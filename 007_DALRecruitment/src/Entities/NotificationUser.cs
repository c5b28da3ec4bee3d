/*
 * Links one notification to one user and tracks that user's read, opened and action-taken state.
 */
namespace DAL.Recruitment.Entities;

public class NotificationUser
{
    public int NotificationUserCode { get; set; }
    public int NotificationCode { get; set; }
    public int UserCode { get; set; }
    public bool IsReaded { get; set; }
    public bool IsOpened { get; set; }
    public bool ActionTaken { get; set; }
    /// <summary>
    /// Nullable, so a row can exist without a reading date.
    /// </summary>
    public DateTime? ReadingDate { get; set; }

    public virtual Notification Notification { get; set; }

}
