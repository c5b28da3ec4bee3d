/*
 * SMTP server, sender identity and credentials used to send mail; plain values with no defaults or
 * checks.
 */
namespace SharedKernel.Global.SendEmailSetting
{
    public class EmailSettings
    {
        public string HostName { get; set; }
        public bool EnableSsl { get; set; }
        public string FromAddress { get; set; }
        public int PortNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
    }
}
