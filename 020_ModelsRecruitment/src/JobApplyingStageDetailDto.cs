/*
 * Describes one invitation record for a job-applying stage. It covers the date and time window,
 * the delivery channels and message contents, and the audit fields. It also holds attendance and
 * result data, display names for the stage, candidate and job, and child lists of evaluations,
 * files and interview schedules.
 */
using System;
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class JobApplyingStageDetailDto
    {
        /// <summary>
        /// This key is nullable, unlike JobApplyingStageCode, so it may be absent, while the parent
        /// code always holds a value and is 0 when unset.
        /// </summary>
        public int? JobApplyingStageDetailCode { get; set; }
        public int JobApplyingStageCode { get; set; }
        public DateTime? InvitationDate { get; set; }
        public TimeSpan? FromTime { get; set; }
        public TimeSpan? ToTime { get; set; }
        /// <summary>
        /// The three send flags are nullable bools, so each can be true, false or unset.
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
        /// <summary>
        /// Attendance, follow-up and result are nullable bytes rather than bools, so they can hold
        /// values beyond 0 and 1, or no value at all.
        /// </summary>
        public byte? AttendInterview { get; set; }
        public TimeSpan? AttendTime { get; set; }
        public byte? HasAnotherInterview { get; set; }
        public byte? ResultStatus { get; set; }
        public string ResultNotes { get; set; }
        public string AbsenceReason { get; set; }
        public string EmailCC { get; set; }
        public string StageName { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int? InterviewScheduleCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public string NotificationUrl { get; set; }
        public string ForeignerUserName { get; set; }
        public string ForeignerEmail { get; set; }
        public string CandidateName { get; set; }
        public string JobPositionName { get; set; }
        public string PersonalInterviewStageName { get; set; }
        /// <summary>
        /// The class has no constructor, so these three collections stay null until a caller
        /// assigns them.
        /// </summary>
        public virtual ICollection<JobApplyingStageEvaluationDto> JobApplyingStageEvaluations { get; set; }
        public virtual List<JobApplyingStageFilesDto> Rec_JobApplyingStageFiles { get; set; }
        public List<InterviewScheduleDto> InterviewScheduleList { get; set; }
    }
}
