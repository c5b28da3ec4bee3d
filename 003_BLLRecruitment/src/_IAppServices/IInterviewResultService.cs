/*
 * Defines interview outcomes: paged candidates for result entry, a stage's detail by code, the
 * invitation result and interview details for a candidate at a stage of a recruit job, and saving
 * the result.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// GetInvitationResult and GetInterviewDetails both take the job applying stage code, a user
    /// code, the interview stage code and the recruit job code. Only GetInvitationResult also takes
    /// actionBy.
    /// </summary>
    public interface IInterviewResultService : ILogData
    {
        /// <summary>
        /// Get Candidates For Interview Result
        /// </summary>
        /// <returns></returns>
        PagingResult<CandidateApplyingStagesDto> GetCandidatesForInterviewResult(CandidateApplyingStagesSearch search);


        /// <summary>
        /// Get Job Applying Stage By Id
        /// </summary>
        /// <param name="jobApplyingStageCode"></param>
        /// <returns></returns>
        JobApplyingStageDetailDto GetJobApplyingStageById(int jobApplyingStageCode);

        /// <summary>
        /// Get Invitation Result
        /// </summary>
        /// <param name="jobApplyingStageCode"></param>
        /// <param name="userCode"></param>
        /// <param name="personalInterviewStageCode"></param>
        /// <param name="recruitJobCode"></param>
        /// <param name="actionBy"></param>
        /// <returns></returns>
        InvitationResultDataDto GetInvitationResult(int jobApplyingStageCode, int userCode, int personalInterviewStageCode, int recruitJobCode,int actionBy);

        /// <summary>
        /// Get Interview Details
        /// </summary>
        /// <param name="jobApplyingStageCode"></param>
        /// <param name="foreignerUserCode"></param>
        /// <param name="personalInterviewStageCode"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        InterviewDetailslDto GetInterviewDetails(int jobApplyingStageCode, int foreignerUserCode, int personalInterviewStageCode, int recruitJobCode);

        /// <summary>
        /// Accepts the same JobApplyingStageDetailDto type that GetJobApplyingStageById returns. It
        /// returns nothing, so callers get no count of changed rows.
        /// </summary>
        void SaveInterviewResult(JobApplyingStageDetailDto model);
    }
}
