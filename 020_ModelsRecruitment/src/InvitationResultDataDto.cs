/*
 * Bundles the job, stage and candidate names with one stage detail record, its file list and two
 * evaluation lists, so they can be passed around as a single result object.
 */
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class InvitationResultDataDto
    {
        public string JobName { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public string CandidateName { get; set; }
        public JobApplyingStageDetailDto JobApplyingStageDetailDto { get; set; }
        public List<JobApplyingStageFilesDto> JobApplyingStageFilesList { get; set; }
        public List<EvaluationInterviewStageDto> EvaluationInterviewStageList { get; set; }
        public List<JobApplyingStageEvaluationDto> JobApplyingStageEvaluationLst { get; set; }
    }
}
