/*
 * Per-recipient row of a notification that tracks read and opened state, whether action was taken,
 * and a nullable reading date.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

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
