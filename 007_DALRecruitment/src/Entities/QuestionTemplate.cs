/*
 * Defines one reusable question: its type and kind, an English description with an optional Arabic
 * one, an optional grade, and flags for default use in new jobs or in PMS. Each answer-shape
 * collection (closed, date range, multi-choice, numeric range, rating, ranking) holds rows that
 * point back by QuestionTemplateCode. Position, survey type and survey category links record where
 * the template applies.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class QuestionTemplate : IAudit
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
    public string? QuestionDescription_Arabic { get; set; }
    public byte? ElementTypeCode { get; set; }
    public byte? EvaluationTypeCode { get; set; }

    public virtual CreateModify Audit { get; set; }

	public virtual ICollection<RecruitJobQuestion> RecruitJobQuestions { get; set; }
	public virtual ICollection<RecruitJobAnswer> RecruitJobAnswers { get; set; }
	public virtual ICollection<ClosedAnswer> ClosedAnswers { get; set; }
	public virtual ICollection<DateRangeAnswer> DateRangeAnswers { get; set; }
	public virtual ICollection<MultiChoiceAnswer> MultiChoiceAnswers { get; set; }
	public virtual ICollection<NumRangeAnswer> NumRangeAnswers { get; set; }
	public virtual ICollection<RatingAnswer> RatingAnswers { get; set; }
	public virtual ICollection<RankingAnswer> RankingAnswers { get; set; }

	public virtual QuestionType QuestionTypeNavigation { get; set; }
    public virtual ICollection<QuestionTemplatePositions> QuestionTemplatePositions { get; set; }
    /// <summary>
    /// Unlike the other collections, the two survey link collections start as empty lists, so links
    /// can be added to a new template without a null check.
    /// </summary>
    public virtual ICollection<QuestionTemplateSurveyType> QuestionTemplateSurveyType { get; set; } = new List<QuestionTemplateSurveyType>();
    public virtual ICollection<QuestionTemplateSurveyCategory> QuestionTemplateSurveyCategory { get; set; } = new List<QuestionTemplateSurveyCategory>();

}
