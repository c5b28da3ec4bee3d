/*
 * One log entry for an email notification: the To and CC recipients as single strings, a bool
 * Status with an ErrorMessage, and the transaction, module and request type it belongs to.
 */
using System;
namespace SharedKernel.Global.Dto
{
    public class EmailNotificationLogDto
    {
        public int EmailNotificationLogId { get; set; }
        public long TransactionCode { get; set; }
        public string ToUsers { get; set; }
        public string CCUsers { get; set; }
        public bool Status { get; set; }
        public string ErrorMessage { get; set; }
        public int AppModuleCode { get; set; }
        public int RequestTypeId { get; set; }
        public DateTime CreationDate { get; set; }
        public int CreatedBy { get; set; }
    }
}
