/*
 * Extends the quick-search input with an appraisal setting detail code and a nullable question
 * type code.
 */
using SharedKernel.Global.Dto;

namespace SharedKernel.PMS
{
    public class AppraisalSettingDetailQuestionSearch : QuickSearchDto
    {
        public int? QuestionTypeCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
    }
}
