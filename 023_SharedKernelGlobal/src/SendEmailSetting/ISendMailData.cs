/*
 * Lets any implementing type expose one settable SendMailData property.
 */
namespace SharedKernel.Global.SendEmailSetting {
    public interface ISendMailData {
        SendMailData SendMailData { get; set; }
    }
}
