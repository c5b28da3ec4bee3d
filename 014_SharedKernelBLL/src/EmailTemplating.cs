/*
 * Provides the mail, template and validation helpers that other code calls as extensions. The path
 * for a notification runs from SendMailWithEmbeddedImagesAsync, which reads SMTP settings from the
 * ConfigParameter table, through the private SendMailWithEmbeddedImages on a background thread.
 * That method turns the HTML body into an alternate view via ConvertEmailBodyToAlternateView. Each
 * outcome is then written to EmailNotificationLog through EmailNotificationLog and
 * SaveEmailNotificationLog. A public overload keyed on a connection string sends synchronously
 * with its own settings lookup and writes no log. RazorParse renders Razor templates against a
 * model.
 */
using RazorEngine;
using RazorEngine.Templating;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SharedKernel.BLL
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Runs func on each item one after another, awaiting each call before starting the next,
        /// so the calls never overlap; the first exception ends the loop and reaches the caller.
        /// </summary>
        public static async Task ForEachAsync<T>(this List<T> list, Func<T, Task> func)
        {
            foreach (var value in list)
            {
                await func(value);
            }
        }

        /// <summary>
        /// Builds a new array on every call, so callers may change it freely; the entries are
        /// lower-case with a leading dot.
        /// </summary>
        public static string[] GetAllowedImages()
        {
            string[] allowedDocs = { ".jpg", ".jpeg", ".png", ".gif" };
            return allowedDocs;
        }

        public static string RazorParse(this string body, object model)
        {
            // The template text is the cache key, so RazorEngine compiles each distinct body
            // once and reuses the compiled template on later calls.
            var key = body;
            return Engine.Razor.RunCompile(body, key, null, model);
        }

        /// <summary>
        /// Null, empty and whitespace-only input returns false before the pattern is used; a new
        /// Regex is built from the resource pattern on every call.
        /// </summary>
        public static bool IsValidEmailAddress(this string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                return false;
            }

            System.Text.RegularExpressions.Regex validator = new System.Text.RegularExpressions.Regex(Global.Resource.CommonPatternRes.Email);
            return validator.IsMatch(emailAddress);
        }

        /// <summary>
        /// Despite the name this returns void and is not awaitable; the sending and its log entry
        /// happen on a separate thread after the method returns. Only the log for the no-recipient
        /// case is written on the calling thread.
        /// </summary>
        public static void SendMailWithEmbeddedImagesAsync(Global.SystemModules systemModule, List<Global.Dto.EmployeeDto> to, List<Global.Dto.EmployeeDto> cc
         , List<Attachment> attachments, string subject, string mailBody, long transactionCode, int actionBy, bool isSendMail, bool isGeneralPassword, string branchConnectionString, string emailFilesFolder)
        {
            // First check if email is need to send or not, in case Status has been changed
            if (isSendMail == false)
                return;

            // assign the value to avoid to be added in new thread
            var threadConnectionString = branchConnectionString;

            // In this mode every To and CC employee object passed in has its EMail overwritten
            // with one configured address. The caller's objects are changed, and the address
            // becomes null if the key is missing.
            if (isGeneralPassword)
            {
                var alternateReceiveEmail = string.Empty;
                alternateReceiveEmail = DALTATO.Dapper.DapperDataLayer.Query<string>(threadConnectionString,
            "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='AlternateReceiveEmail'", null).FirstOrDefault();

                if (to != null && to.Any())
                {
                    to.ForEach(emp => emp.EMail = alternateReceiveEmail);
                }
                if (cc != null && cc.Any())
                {
                    cc.ForEach(emp => emp.EMail = alternateReceiveEmail);
                }
            }

            // Stays false when to is null or empty, which leads to the failure log entry at the
            // end instead of a send.
            bool isSendEmail = false;

            if (to != null && to.Any())
            {
                // Employees whose address fails IsValidEmailAddress are dropped rather than
                // causing an error; for example, two To employees with one blank address give one
                // recipient.
                List<MailAddress> toUsers = to.Where(emp => IsValidEmailAddress(emp.EMail)).Select(employee => new MailAddress(employee.EMail, employee.Name)).ToList();

                // assign the value to avoid to be added in new thread
                isSendEmail = toUsers != null && toUsers.Any();

                // A null cc is treated as an empty list, so ccUsers is never null when it reaches
                // the thread and the log.
                List<MailAddress> ccUsers = (cc ?? new List<Global.Dto.EmployeeDto>()).Where(emp => IsValidEmailAddress(emp.EMail)).Select(employee => new MailAddress(employee.EMail, employee.Name)).ToList();

                // assign the value to avoid to be added in new thread
                isSendEmail = isSendEmail || (cc != null && cc.Any());

                // Each setting is a separate query. A missing key yields null for strings, false
                // for EnableSsl and 0 for the port, because FirstOrDefault returns the type's
                // default.
                var emailSettings = new Global.SendEmailSetting.EmailSettings
                {
                    HostName = DALTATO.Dapper.DapperDataLayer.Query<string>(threadConnectionString,
            "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='MailHost'", null).FirstOrDefault(),
                    EnableSsl = DALTATO.Dapper.DapperDataLayer.Query<bool>(threadConnectionString,
              "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='MailIsEnableSSL'", null).FirstOrDefault(),
                    FromAddress = DALTATO.Dapper.DapperDataLayer.Query<string>(threadConnectionString,
              "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='FromAddress'", null).FirstOrDefault(),
                    PortNumber = DALTATO.Dapper.DapperDataLayer.Query<int>(threadConnectionString,
              "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='MailPort'", null).FirstOrDefault(),
                    UserName = DALTATO.Dapper.DapperDataLayer.Query<string>(threadConnectionString,
              "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='MailUserName'", null).FirstOrDefault(),
                    Password = DALTATO.Dapper.DapperDataLayer.Query<string>(threadConnectionString,
              "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='MailPassword'", null).FirstOrDefault(),
                    DisplayName = DALTATO.Dapper.DapperDataLayer.Query<string>(threadConnectionString,
              "SELECT ConfigValue FROM ConfigParameter where ConfigKey ='MailSenderName'", null).FirstOrDefault()
                };

                // send email in thread 
                Thread emailThread = new Thread(() =>
                {
                    // The error message is empty on success and holds the exception text on
                    // failure; either way the result is logged with the same recipient lists.
                    var sendSuccess = SendMailWithEmbeddedImages(
                  emailSettings
                , toUsers
                , ccUsers
                , attachments
                , subject
                , mailBody
                , emailFilesFolder
                , out string errorMessage);

                    SaveEmailNotificationLog(EmailNotificationLog(transactionCode, actionBy, (int)systemModule, toUsers, ccUsers, errorMessage, sendSuccess), threadConnectionString);
                });

                // A background thread does not keep the process alive, so a send still running at
                // shutdown can end without logging.
                emailThread.IsBackground = true;
                emailThread.Start();
            }
            // Reached when to is null or empty, or when no To address is valid and cc is null or
            // empty. In that case a failure row with empty recipient lists is written
            // synchronously.
            if (!isSendEmail)
            {
                SaveEmailNotificationLog(EmailNotificationLog(transactionCode, actionBy, (int)systemModule, new List<System.Net.Mail.MailAddress>(), new List<System.Net.Mail.MailAddress>(), "Users To Send Not Valid Or Empty", false), threadConnectionString);
            }
        }

        public static Global.Dto.EmailNotificationLogDto EmailNotificationLog(long transactionCode, int actionBy, int appModuleCode, List<MailAddress> toUsers, List<MailAddress> ccUsers, string errorMessage, bool sendSuccess)
        {
            var model = new Global.Dto.EmailNotificationLogDto();
            model.TransactionCode = transactionCode;
            model.ToUsers = string.Join(",", toUsers.Select(x => x.Address).ToList());
            model.CCUsers = string.Join(",", ccUsers.Select(x => x.Address).ToList());
            model.Status = sendSuccess;
            model.ErrorMessage = errorMessage;
            model.AppModuleCode = appModuleCode;
            model.CreatedBy = actionBy;
            return model;

        }

        /// <summary>
        /// Any exception, including a failed connection or a bad insert, is caught and discarded,
        /// so logging never stops the mail flow.
        /// </summary>
        public static void SaveEmailNotificationLog(Global.Dto.EmailNotificationLogDto model, string threadConnectionString)
        {
            try
            {
                // The bool status is written as 1 or 0 because the values are placed straight into
                // the SQL text.
                var status = (model.Status == true) ? 1 : 0;

                StringBuilder query = new StringBuilder();
                query.AppendLine("insert into EmailNotificationLog");
                query.AppendLine("([TransactionCode],[ToUsers] ,[CCUsers] ,[Status] ,[ErrorMessage],[AppModuleCode],[RequestTypeId] ,[CreationDate],[CreatedBy])  values");
                // Text values are put inside single quotes after EscapeSqlText doubles any quote
                // inside them; a null value becomes empty text in the interpolated string.
                query.AppendLine($"({model.TransactionCode},'{EscapeSqlText(model.ToUsers)}' ,'{EscapeSqlText(model.CCUsers)}' ,{status},'{EscapeSqlText(model.ErrorMessage)}',{model.AppModuleCode},{model.RequestTypeId} ,GETDATE(),{model.CreatedBy})");
                DALTATO.Dapper.DapperDataLayer.Execute(threadConnectionString, query.ToString());
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Doubling a single quote keeps it as a literal inside a quoted SQL string, for example
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// The To list is added as Bcc, so To recipients do not see each other, while CC recipients
        /// stay visible. The sender comes from FromAddress and DisplayName, and the result is
        /// reported as a bool plus message instead of an exception.
        /// </summary>
        private static bool SendMailWithEmbeddedImages(
                    Global.SendEmailSetting.EmailSettings emailSettings
                    , List<MailAddress> to
                    , List<MailAddress> cc
                    , List<Attachment> attachments
                    , string subject
                    , string mailBody
                    , string imagePhysicalPath
                    , out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                // The client is disposed when the block ends, whether the send succeeds or throws.
                using (SmtpClient smtp = new SmtpClient(emailSettings.HostName, emailSettings.PortNumber))
                {
                    MailMessage mail = new MailMessage();

                    mail.From = new MailAddress(emailSettings.FromAddress, emailSettings.DisplayName);

                    if (to != null)
                    {
                        foreach (MailAddress item in to)
                        {
                            mail.Bcc.Add(item);
                        }
                    }
                    if (cc != null)
                    {
                        foreach (MailAddress item in cc)
                        {
                            mail.CC.Add(item);
                        }
                    }
                    if (attachments != null)
                    {
                        foreach (Attachment item in attachments)
                        {
                            mail.Attachments.Add(item);
                        }
                    }


                    // Image src values in the HTML are swapped for cid references, and the files
                    // are attached as linked resources, so the images travel inside the message.
                    AlternateView alternateView = ConvertEmailBodyToAlternateView(mailBody, imagePhysicalPath);

                    mail.AlternateViews.Add(alternateView);
                    mail.Subject = subject;
                    mail.IsBodyHtml = true;

                    // For this host, the stored user name and password are used as given.
                    if (emailSettings.HostName == "smtp.sendgrid.net")
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(emailSettings.UserName, emailSettings.Password);
                    }
                    else
                    if (!string.IsNullOrEmpty(emailSettings.UserName) && !string.IsNullOrEmpty(emailSettings.Password))
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(emailSettings.UserName, emailSettings.Password);
                    }

                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                    smtp.EnableSsl = emailSettings.EnableSsl;

                    //To do it send more than 100 mail
                    smtp.Timeout = Int32.MaxValue;

                    smtp.Send(mail);

                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message.ToString();
                return false;
            }
        }

        //old version
        public static bool SendMailWithEmbeddedImages(this string connectionString, List<MailAddress> to, List<MailAddress> bcc, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody, string imagePhysicalPath, List<Global.Dto.ConfigParameterDto> configs = null)
        {
            // A key missing from the settings leaves its value null; the send below then fails inside
            // the try and the method returns false. A key that appears twice still throws.
            List<Global.Dto.ConfigParameterDto> configValueList = new List<Global.Dto.ConfigParameterDto>();
            // Callers that pass configs skip the database query; the list is copied, so the
            // caller's list is not affected.
            if (configs == null)
            {
                configValueList = DALTATO.Dapper.DapperDataLayer.Query<Global.Dto.ConfigParameterDto>(connectionString,
               "select ConfigValue,ConfigKey from ConfigParameter where ConfigKey in( 'MailHost','MailUserName','MailPassword','MailPort','MailSenderName')", null)
                   .ToList();
            }
            else
            {
                configValueList = configs.ToList();
            }

            string Host = configValueList.SingleOrDefault(p => p.ConfigKey == "MailHost")?.ConfigValue;

            string UserName = configValueList.SingleOrDefault(p => p.ConfigKey == "MailUserName")?.ConfigValue;

            string Password = configValueList.SingleOrDefault(p => p.ConfigKey == "MailPassword")?.ConfigValue;

            string Port = configValueList.SingleOrDefault(p => p.ConfigKey == "MailPort")?.ConfigValue;

            string SenderName = configValueList.SingleOrDefault(p => p.ConfigKey == "MailSenderName")?.ConfigValue;


            try
            {
                // Convert.ToInt32 turns a null port string into 0 and throws on non-numeric text;
                // the throw is caught below as a false result.
                using (SmtpClient smtp = new SmtpClient(Host, Convert.ToInt32(Port)))
                {
                    MailMessage mail = new MailMessage();

                    // Unlike the threaded version, the sender address here is the SMTP user name.
                    mail.From = new MailAddress(UserName, SenderName);

                    if (to != null)
                    {
                        foreach (MailAddress item in to)
                        {
                            // This overload keeps To, Bcc and CC separate, unlike the private
                            // version, which sends To recipients as Bcc.
                            mail.To.Add(item);
                        }
                    }

                    if (bcc != null)
                    {
                        foreach (MailAddress item in bcc)
                        {
                            mail.Bcc.Add(item);
                        }
                    }
                    if (cc != null)
                    {
                        foreach (MailAddress item in cc)
                        {
                            mail.CC.Add(item);
                        }
                    }
                    if (attachments != null)
                    {
                        foreach (Attachment item in attachments)
                        {
                            mail.Attachments.Add(item);
                        }
                    }


                    AlternateView alternateView = ConvertEmailBodyToAlternateView(mailBody, imagePhysicalPath);

                    mail.AlternateViews.Add(alternateView);
                    mail.Subject = subject;
                    mail.IsBodyHtml = true;

                    if (Host == "smtp.sendgrid.net")
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(UserName, Password);
                    }
                    else
                    if (!string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password))
                    {
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(UserName, Password);
                    }

                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                    // SSL is always on here, whereas the threaded path takes it from
                    // configuration.
                    smtp.EnableSsl = true;

                    //To do it send more than 100 mail
                    smtp.Timeout = Int32.MaxValue;

                    smtp.Send(mail);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Scans the HTML for each img tag and takes the text from five characters after "src" up
        /// to the next double quote. Five characters skip past src=" when there are no spaces. For
        /// &lt;img src="a.jpg"&gt;, src is at 5, the value starts at 10, and the closing quote is
        /// at 15. That gives "a.jpg", id "pic5", and the body then reads src="cid:pic5".
        /// </summary>
        private static AlternateView ConvertEmailBodyToAlternateView(string body, string physicalPath)
        {
            int imgIndx = 0;
            List<LinkedResource> imageList = new List<LinkedResource>();

            while (true)
            {
                imgIndx = body.IndexOf("<img", imgIndx, StringComparison.OrdinalIgnoreCase); // Incase img tag has src="xxxxx.jpg" ( with double quotes)
                if (imgIndx == -1) break;

                int index = body.IndexOf("src", imgIndx, StringComparison.OrdinalIgnoreCase); // Incase image tag has details like, <img width="300px" src="xxxxx.jpg">
                if (index > -1)
                {
                    index = index + 5;
                    int tempEnd = body.IndexOf("\"", index, StringComparison.OrdinalIgnoreCase);

                    // Values already starting with cid: are skipped, so a repeated src that an
                    // earlier Replace has rewritten is not attached twice.
                    if (tempEnd > index && !body.Substring(index, tempEnd - index).StartsWith("cid:", StringComparison.OrdinalIgnoreCase))
                    {
                        string fileName = body.Substring(index, (tempEnd - index));
                        string embedImageId = "pic" + (index - 5).ToString();

                        // Replace rewrites every occurrence of the file name in the body, not just
                        // this tag.
                        body = body.Replace(fileName, "cid:" + embedImageId);

                        // The path is a plain concatenation of physicalPath and the file name, so
                        // physicalPath must end with a directory separator. Every image is
                        // labelled image/jpeg whatever its extension.
                        LinkedResource attachment = new LinkedResource(physicalPath + Path.GetFileName(fileName), @"image/jpeg");

                        attachment.ContentId = embedImageId;
                        imageList.Add(attachment);
                    }
                }
                // Moving one character past the current tag keeps the next IndexOf from finding
                // the same tag again.
                imgIndx++;
            }

            AlternateView av = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
            foreach (LinkedResource lnkEmbed in imageList)
            {
                av.LinkedResources.Add(lnkEmbed);
            }

            return av;
        }

    }

    /// <summary>
    /// Plan1 is fixed at 1, and each later member takes the next value, giving 2, 3 and 4.
    /// </summary>
    public enum AzureServicePlanEnum
    {
        Plan1 = 1,
        StorageAccountV2,
        VideoMaster,
        ProStandard
    }

}
