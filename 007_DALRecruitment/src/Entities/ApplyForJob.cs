/*
 * Holds one job application: integer codes and navigation properties link a recruit job to a
 * foreign user, and nullable fields record evaluation, interview stage, offer, hiring and AI
 * approval state once they exist.
 */
namespace DAL.Recruitment.Entities;

public class ApplyForJob
{
    public int ApplyForJobCode { get; set; }

    public int RecruitJobCode { get; set; }

    public int ForeignerUserCode { get; set; }

    public bool IsSubmitted { get; set; }

    public int? TotalGrade { get; set; }

    public byte? EvaluationStatus { get; set; }

    public int? PersonalInterviewStageCode { get; set; }

    public byte? PassedStages { get; set; }

    public bool? HaveOffers { get; set; }

    public bool? IsHired { get; set; }

    public DateTime? SubmissionDate { get; set; }

    public DateTime? EvaluationDate { get; set; }

    /// <summary>
    /// The Hijri date strings are separate stored text; nothing here keeps them in step with the
    /// DateTime values above.
    /// </summary>
    public string? SubmissionDateHijri { get; set; }

    public string? EvaluationDateHijri { get; set; }

    public bool? HaveQuestion { get; set; }

    public byte? killerQuestion { get; set; }

    public bool IsInternal { get; set; }

    public bool SendEmailEvalStatus { get; set; }

    public double? MatchjobPercentage { get; set; }

    public byte? AiApprovalStatus { get; set; }

    /// <summary>
    /// null! only silences nullable warnings; the reference stays null until something assigns it.
    /// </summary>
    public virtual ForeignerUser ForeignerUserNavigation { get; set; } = null!;

    public virtual PersonalInterviewStages? PersonalInterviewStagesNavigation { get; set; }
    /// <summary>
    /// Starts as an empty string, so a new instance never carries null here.
    /// </summary>
    public string SmurmyCV { get; set; } = string.Empty;

    public virtual RecruitJob RecruitJobNavigation { get; set; } = null!;

    /// <summary>
    /// Starts as an empty list so items can be added without a null check.
    /// </summary>
    public virtual ICollection<HirinigDetails> Rec_HirinigDetails { get; set; } = new List<HirinigDetails>();
}
