/*
 * Carries a question template: its type, kind, texts in two languages, grade, usage and default
 * flags, and one list per answer style, plus survey and position links and audit data. The
 * numeric-range and multiple-choice templates derive from it, so its constructor also runs for
 * them.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment;
public class QuestionTemplateDto
{
    public int? QuestionTemplateCode { get; set; }
    public int QuestionTypeCode { get; set; }
    public int QuestionKind { get; set; }
    public string QuestionDescription { get; set; }
    public string QuestionDescription_Arabic { get; set; }
    public int? QuestionGrade { get; set; }
    public string QuestionTypeName { get; set; }
    public bool IsQuestionUsed { get; set; }
    public bool IsDefaultForNewJob { get; set; }
    public List<QuestionTemplatePositionsDto> Rec_QuestionTemplatePositions { get; set; }
    public int? SystemMenuCode { get; set; }
    public bool IsActive { get; set; }
    public bool IsMandatoryQuestion { get; set; }
    public bool IsDefaultForPMS { get; set; }
    public byte? ElementTypeCode { get; set; }
    public byte? EvaluationTypeCode { get; set; }

    public virtual List<ClosedAnswerDto> ClosedAnswers { get; set; }
    public virtual List<DateRangeAnswerDto> DateRangeAnswers { get; set; }
    public virtual List<MultiChoiceAnswerDto> LstMultiChoiceAnswerModel { get; set; }
    public virtual List<RankingAnswerDto> RankingAnswers { get; set; }
    public virtual List<NumRangeAnswerDto> NumRangeAnswers { get; set; }
    public virtual List<RatingAnswersDto> RatingAnswers { get; set; }
    public virtual QuestionTypeDto QuestionTypeNavigation { get; set; }
    public virtual List<RecruitJobQuestionDto> RecruitJobQuestions { get; set; }

    public List<QuestionTemplateSurveyTypeDto> QuestionTemplateSurveyType { get; set; }
    /// <summary>
    /// The survey links come both as DTO lists and as plain id lists.
    /// </summary>
    public List<int> SurveyTypesIds { get; set; }
    public List<QuestionTemplateSurveyCategoryDto> QuestionTemplateSurveyCategory { get; set; }
    public List<int> SurveyCategoriesIds { get; set; }

    /// <summary>
    /// Only the ranking, multiple-choice and position lists start empty. The closed, date-range,
    /// numeric-range, rating, job-question and survey lists stay null until assigned.
    /// </summary>
    public QuestionTemplateDto()
    {
        RankingAnswers = new();
        LstMultiChoiceAnswerModel = new();
        Rec_QuestionTemplatePositions=new List<QuestionTemplatePositionsDto>();
    }
    /// <summary>
    /// The constructor does not create Audit, so it stays null unless set.
    /// </summary>
    public CreateModifyDto Audit { get; set; }
}
