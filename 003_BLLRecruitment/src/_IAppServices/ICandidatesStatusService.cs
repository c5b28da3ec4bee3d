/*
 * Defines read access to candidate status: paged applications per recruit job, and paged applying
 * stages for candidates, each driven by its own search DTO.
 */
using DAL.Recruitment.Models;
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Declares no write methods; its only setter is the LogData property inherited from ILogData.
    /// </summary>
    public interface ICandidatesStatusService : ILogData
    {
        /// <summary>
        /// Get Candidates Applied Jobs By Rec Job
        /// </summary>
        /// <returns></returns>
        PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search);

        /// <summary>
        /// Get Candidate Applying Stages
        /// </summary>
        /// <returns></returns>
        PagingResult<CandidateApplyingStagesModel> GetCandidateApplyingStages(CandidateApplyingStagesSearchDto search);
    }
}
