/*
 * Describes a question template: its type, kind, English and Arabic descriptions, grade, flags and
 * audit data. Answers attach through six collections, one per answer shape: closed, date range,
 * multiple choice, numeric range, rating and ranking. Each answer points back through
 * QuestionTemplateCode. The template also links to its question type and to the competency setting
 * questions that use it.
 */
#nullable disable
using SharedKernel.PMS;
using Global = SharedKernel.Global.Dto;
using PerformanceSystem = Models.PMS.PerformanceSystem;

namespace Models.PMS;

public partial class QuestionTemplateDto
{
    public int QuestionTemplateCode { get; set; }

    public int QuestionTypeCode { get; set; }

    public int QuestionKind { get; set; }

    public string QuestionDescription { get; set; }

    public int? QuestionGrade { get; set; }

    public bool IsDefaultForNewJob { get; set; }

    public int? SystemMenuCode { get; set; }

    public bool IsActive { get; set; }

    public bool IsDefaultForPMS { get; set; }

    public byte? ElementTypeCode { get; set; }

    public byte? EvaluationTypeCode { get; set; }

    public string QuestionDescription_Arabic { get; set; }

    public virtual Global.CreateModifyDto Audit { get; set; }

    public virtual ICollection<ClosedAnswerDto> ClosedAnswers { get; set; }

    public virtual ICollection<DateRangeAnswerDto> DateRangeAnswers { get; set; }

    public virtual ICollection<MultiChoiceAnswerDto> MultiChoiceAnswers { get; set; }

    public virtual ICollection<NumRangeAnswerDto> NumRangeAnswers { get; set; }

    public virtual ICollection<RatingAnswerDto> RatingAnswers { get; set; }

    public virtual ICollection<RankingAnswerDto> RankingAnswers { get; set; }

    public virtual QuestionTypeDto QuestionTypeNavigation { get; set; }

    //appraisal
    public virtual ICollection<PerformanceSystem::CompetencyTypeSettingQuestionDto> CompetencyTypeSettingQuestions { get; set; }
}
