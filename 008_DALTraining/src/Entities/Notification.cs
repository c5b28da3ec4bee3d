/*
 * Notification with subject, body, creator and creation date, optionally tied to an entity code
 * and URL, and sent to users through NotificationUsers.
 */
namespace DAL.Training.Entities;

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
    public virtual List<NotificationUser> NotificationUsers { get; set; }

    /// <summary>
    /// Starts with an empty recipient list, so users can be added without a null check.
    /// </summary>
    public Notification()
    {
        NotificationUsers = new List<NotificationUser>();
    }
}
