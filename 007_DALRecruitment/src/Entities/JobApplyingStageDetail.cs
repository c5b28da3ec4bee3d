/*
 * Entity recording one invitation and its outcome within a job applying stage: the invitation time
 * window, delivery channels and content, attendance, result, audit columns with Hijri date
 * strings, and the evaluations made for it.
 */
namespace DAL.Recruitment.Entities;

public class JobApplyingStageDetail
{
    public int JobApplyingStageDetailCode { get; set; }

    public int JobApplyingStageCode { get; set; }

    public DateTime? InvitationDate { get; set; }

    public TimeSpan? FromTime { get; set; }

    public TimeSpan? ToTime { get; set; }

    /// <summary>
    /// These flags are nullable, so each channel can be true, false or not recorded.
    /// </summary>
    public bool? SentBySMS { get; set; }

    public bool? SentByEmail { get; set; }

    public bool? SentByOther { get; set; }

    public string EmailContent { get; set; }

    public string SMSContent { get; set; }

    public string Notes { get; set; }

    public int CreatedBy { get; set; }

    public DateTime CreationDate { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModificationDate { get; set; }

    public string EmailSubject { get; set; }

    public string InvitationDateHijri { get; set; }

    public string CreationDateHijri { get; set; }

    public string ModificationDateHijri { get; set; }

    public string EmailCC { get; set; }

    public byte? AttendInterview { get; set; }

    public TimeSpan? AttendTime { get; set; }

    public byte? HasAnotherInterview { get; set; }

    public byte? ResultStatus { get; set; }

    public string ResultNotes { get; set; }

    public string AbsenceReason { get; set; }

    public virtual JobApplyingStages JobApplyingStagesNavigation { get; set; }

    /// <summary>
    /// Initialised to an empty list so evaluations can be added to a new detail before it is loaded
    /// or saved, with no null check.
    /// </summary>
    public virtual ICollection<JobApplyingStageEvaluation> JobApplyingStageEvaluations { get; set; } = new List<JobApplyingStageEvaluation>();
}
