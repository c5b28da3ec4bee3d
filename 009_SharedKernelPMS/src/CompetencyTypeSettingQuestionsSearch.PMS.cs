/*
 * Search criteria extending quick search; the question type filter is nullable, but the detail
 * code is required.
 */
namespace SharedKernel.PMS;

public class CompetencyTypeSettingQuestionsSearch : Global.Dto.QuickSearchDto
{
    public int? QuestionTypeCode { get; set; }

    public int CompetencyTypeSettingDetailCode { get; set; }
}
