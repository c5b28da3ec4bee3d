/*
 * Adds two optional codes to the inherited quick-search fields for filtering question templates.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class QuestionTemplateSearchDto : QuickSearchDto
    {
        public int? QuestionTypeCode { get; set; }
        public int? SystemMenuCode { get; set; }
    }
}
