/*
 * Audited entity for a question template: type, kind, bilingual text, an optional grade and menu
 * code, and flags for active use and default inclusion in new jobs. Its answer collections start
 * empty. Ranking answers use the RankingAnswer entity from DAL.Recruitment.Entities, not this
 * namespace.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities;

public class QuestionTemplate : IAudit
{
    public int QuestionTemplateCode { get; set; }
    public int QuestionTypeCode { get; set; }
    public int QuestionKind { get; set; }
    public string QuestionDescription { get; set; } = null!;
    public string QuestionDescription_Arabic { get; set; } = null!;
    public int? QuestionGrade { get; set; }
    public bool IsDefaultForNewJob { get; set; }
    public int? SystemMenuCode { get; set; }
    public bool IsActive { get; set; }

    public virtual CreateModify Audit { get; set; } = null!;

    public virtual QuestionType QuestionTypeNavigation { get; set; } = null!;
    public virtual ICollection<MultiChoiceAnswer> MultiChoiceAnswers { get; set; } = new List<MultiChoiceAnswer>();
    public virtual ICollection<RatingAnswer> RatingAnswers { get; set; } = new List<RatingAnswer>();
    public virtual ICollection<DAL.Recruitment.Entities.RankingAnswer> RankingAnswers { get; set; } = new List<DAL.Recruitment.Entities.RankingAnswer>();
}
