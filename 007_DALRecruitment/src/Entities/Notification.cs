/*
 * Holds one notification's content and metadata together with the per-user rows that record who
 * receives it.
 */
namespace DAL.Recruitment.Entities;

public class Notification
{
    public int NotificationCode { get; set; }
    public int NotificationTypeCode { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public int? EntityCode { get; set; }
    public string NotificationUrl { get; set; }
    public virtual List<NotificationUser> NotificationUsers { get; set; }
    /// <summary>
    /// Starts NotificationUsers as an empty list, so recipients can be added right after
    /// construction without a null check.
    /// </summary>
    public Notification()
    {
        NotificationUsers = new List<NotificationUser>();
    }
}
