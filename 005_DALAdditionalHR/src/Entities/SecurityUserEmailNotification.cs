/*
 * Pairs a security user with an email template type code, without navigations.
 */
namespace DAL.AdditionalHR.Entities;

public class SecurityUserEmailNotification
{
    public int SecurityUserEmailNotificationCode { get; set; }

    public int SecurityUserCode { get; set; }

    public int EmailTemplateTypeCode { get; set; }
}
