/*
 * Pairs the IsSendMail and IsGeneralPassword flags; CreateFactory builds one from both without
 * checking anything.
 */
namespace SharedKernel.Global.SendEmailSetting
{
    public class SendMailData
    {
        public bool IsSendMail { get; set; }
        public bool IsGeneralPassword { get; set; }

        public static SendMailData CreateFactory(bool isSendMail, bool isGeneralPassword)
        {
            return new SendMailData { IsSendMail = isSendMail, IsGeneralPassword = isGeneralPassword };
        }
    }
}
