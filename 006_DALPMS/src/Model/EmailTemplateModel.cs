/*
 * Carries an email template's names, type code, subject, body and default flag. It also holds
 * optional subject-append, general type and job type codes, with GeneralTypeCode a byte like
 * GeneralType's key.
 */
namespace DAL.PMS.Model
{
    public class EmailTemplateModel  
    {
        public int EmailTemplateCode { get; set; }

        public string? Name { get; set; }

        public string? Arabic_Name { get; set; }

        public int EmailTemplateTypeCode { get; set; } 

        public string? Subject { get; set; }

        public string? Body { get; set; }

        public bool IsDefault { get; set; }

        public int? SubjectAppendCode { get; set; }

        public byte? GeneralTypeCode { get; set; }

        public int? JobTypeCode { get; set; }
    }
}
