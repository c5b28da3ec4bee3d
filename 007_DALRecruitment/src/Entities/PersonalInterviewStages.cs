/*
 * Describes one interview stage: its English and optional Arabic names, subject and body text, and
 * flags for whether an invitation or the candidate's opinion is needed. It carries a CreateModify
 * Audit value and implements IAudit. Applications, evaluation stages, job applying stages, recruit
 * job stages and foreigner job stages all point back to it.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class PersonalInterviewStages: IAudit
{
	public int PersonalInterviewStageCode { get; set; }
    public string Name { get; set; }
    public string? Arabic_Name { get; set; }
	public string Subject { get; set; }
	public string Body { get; set; }
    public bool NeedInvatition { get; set; }
    public bool NeedCandidateOpinion { get; set; }
    public virtual ICollection<ApplyForJob> ApplyForJobs { get; set; }
    public virtual ICollection<EvaluationInterviewStage> EvaluationInterviewStages { get; set; }
    public virtual ICollection<JobApplyingStages> JobApplyingStages { get; set; }
    public virtual ICollection<RecruitJobStages> RecruitJobStages { get; set; }
    public virtual ICollection<ForeignerJobStage> ForeignerJobStages { get; set; }

    public virtual CreateModify Audit { get; set; }
}
