/*
 * Places one question template on one recruit job, with the job's own grade, mandatory flag and
 * kind. It holds six answer collections, one per answer shape.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitJobQuestion
{
    public int RecruitJobQuestionCode { get; set; }

    public int RecruitJobCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int? QuestionGrade { get; set; }

    public bool IsMandatoryQuestion { get; set; }

    public int? QuestionKind { get; set; }

    public bool IsAnswerChanged { get; set; }

    /// <summary>
    /// The navigations are virtual so lazy-loading proxies can override them, if those are enabled.
    /// </summary>
    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }

    public virtual RecruitJob RecruitJobNavigation { get; set; }

    public virtual ICollection<RecruitClosedAnswer> RecruitClosedAnswers { get; set; }

    public virtual ICollection<RecruitDateRangeAnswer> RecruitDateRangeAnswers { get; set; }

    public virtual ICollection<RecruitMultiChoiceAnswer> RecruitMultiChoiceAnswers { get; set; }

    public virtual ICollection<RecruitNumRangeAnswer> RecruitNumRangeAnswers { get; set; }

    public virtual ICollection<RecruitRatingAnswer> RecruitRatingAnswers { get; set; }
    /// <summary>
    /// Only this collection is annotated as nullable, so readers should allow for a null value
    /// here.
    /// </summary>
    public virtual ICollection<RecruitRankingAnswer>? RecruitRankingAnswers { get; set; }
}
