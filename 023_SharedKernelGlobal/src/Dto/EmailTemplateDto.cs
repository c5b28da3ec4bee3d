/*
 * Describes an email template with its subject and body text, a type given both by code and by
 * name, and optional general type, job type and request type codes. IsDefault is a plain flag that
 * nothing here enforces across templates.
 */
namespace SharedKernel.Global.Dto
{
    public class EmailTemplateDto
    {
        public int? EmailTemplateCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public string EmailTemplateTypeName { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsDefault { get; set; }
        public int? SubjectAppendCode { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public int? JobTypeCode { get; set; }
        public int? RequestTypeCode { get; set; }
    }
}
