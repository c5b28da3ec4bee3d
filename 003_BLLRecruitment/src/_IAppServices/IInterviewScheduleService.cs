/*
 * Defines interview scheduling: paged candidates to schedule, saving a batch of schedule entries,
 * and reading the schedule view for one job applying stage.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// SaveInterviewSchedule takes a list, so several entries go in one call, and it returns
    /// nothing.
    /// </summary>
    public interface IInterviewScheduleService : ILogData
    {
        /// <summary>
        /// Get Candidates For Interview Schedule
        /// </summary>
        /// <returns></returns>
        PagingResult<CandidateApplyingStagesDto> GetCandidatesForInterviewSchedule(CandidateApplyingStagesSearch search);


        /// <summary>
        /// Save Interview Schedule
        /// </summary>
        /// <param name="valus"></param>
        void SaveInterviewSchedule(List<InterviewScheduleDto> valus);

        /// <summary>
        /// Get Interview Schedule
        /// </summary>
        /// <param name="jobApplyingStageCode"></param>
        /// <returns></returns>
        InterviewScheduleViewDataDto GetInterviewSchedule(int jobApplyingStageCode);
    }
}
