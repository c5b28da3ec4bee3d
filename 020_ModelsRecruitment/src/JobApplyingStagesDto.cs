/*
 * Represents a candidate's progress in one job application. It holds the identifying codes, the
 * candidate's contact and location fields, and the job name. It also holds invitation and manager
 * flags, the test result, the current interview stage, its list of stage details and files, and
 * navigation links to the foreigner user, the stage and the recruit job.
 */
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class JobApplyingStagesDto
    {
        /// <summary>
        /// JobApplyingStageDetails starts as an empty list, so callers can add details without a
        /// null check. Rec_JobApplyingStageFiles and the navigation properties still start null.
        /// </summary>
        public JobApplyingStagesDto()
        {
            JobApplyingStageDetails = new List<JobApplyingStageDetailDto>();
        }
        public int JobApplyingStageCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ApplyForJobCode { get; set; }
        public string CandidateNmae { get; set; }
        public string CandidateAddress { get; set; }
        public string CandidatePhone { get; set; }
        public int GenderCode { get; set; }
        public string CountryName { get; set; }
        public string CityName { get; set; }
        public string JobPositionName { get; set; }
        public bool SendInvitation { get; set; }
        public bool SendToManger { get; set; }
        public int? MangerCode { get; set; }
        /// <summary>
        /// TestResult is a nullable byte, so it may be unset or hold values beyond 0 and 1.
        /// </summary>
        public byte? TestResult { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public List<JobApplyingStageDetailDto> JobApplyingStageDetails { get; set; }
        /// <summary>
        /// SendInvetation is a separate property from SendInvitation, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public bool SendInvetation { get; set; }
        public string CandidateOpinion { get; set; }
        public virtual ForeignerUserDto ForeignerUserNavigation { get; set; }
        public virtual PersonalInterviewStagesDto PersonalInterviewStagesNavigation { get; set; }
        public virtual RecruitJobDto RecruitJobNavigation { get; set; }
        public virtual ICollection<JobApplyingStageFilesDto> Rec_JobApplyingStageFiles { get; set; }
    }
}
