/*
 * Default is 99, not 0, so default(WhatsAppNotificationSettings) matches no member.
 */
namespace SharedKernel.Global
{
    public enum WhatsAppNotificationSettings
    {
        Default =99,
        Dorlano = 100
    }
}
