/*
 * Entity for a notification with subject, body, creator, creation date, an optional entity code
 * and a URL; NotificationUsers holds one row per recipient and starts empty.
 */
namespace DAL.AdditionalHR.Entities;

public class Notification
{
    public int NotificationCode { get; set; }
    public int NotificationTypeCode { get; set; }
    public string Subject { get; set; } = null!;
    public string Body { get; set; } = null!;
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public int? EntityCode { get; set; }
    public string NotificationUrl { get; set; } = null!;
    public virtual List<NotificationUser> NotificationUsers { get; set; } = new();
}
