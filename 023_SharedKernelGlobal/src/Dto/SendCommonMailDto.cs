/*
 * Bundles one mail template, the employee list to address and an ActionBy number into a single
 * request object.
 */
using System.Collections.Generic;

namespace SharedKernel.Global.Dto
{
    public class SendCommonMailDto
    {
        public EmailTemplateDto EmailTemplateDto { get; set; }
        public List<EmployeeDto> lstMailAddresses { get; set; }
        public int ActionBy { get; set; }
    }
}
