/*
 * Defines recruitment dashboard data: accepted and rejected statistics per job and per interview
 * stage, job offer and hiring statistics, and the candidate lists behind each statistic.
 */
using DAL.Recruitment.Models;
using Models.Recruitment;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Every recruit job and interview stage filter is a nullable int, so callers may pass null for
    /// it, while srchFieldCode is a required int on the candidate-list methods. The statistics
    /// methods return RecDashboardDto lists. Their candidate counterparts return
    /// RecruitJobCandidatesDto, except the stage list, which returns CandidateApplyingStagesModel.
    /// Unlike most interfaces here, it does not inherit ILogData, and every member reads data
    /// without changing it.
    /// </summary>
    public interface IRecDashboardAppService
    {
        /// <summary>
        /// Get Accepted And Rejected Statistics
        /// </summary>
        /// <param name="srchRecruitJobCode"></param>
        /// <returns></returns>
        List<RecDashboardDto> GetAcceptedAndRejectedStatistics(int? srchRecruitJobCode);

        /// <summary>
        /// Get Accepted And Rejected In Stage Statistics
        /// </summary>
        /// <param name="srchRecruitJobCode"></param>
        /// <param name="personalInterviewStagesCode"></param>
        /// <returns></returns>
        List<RecDashboardDto> GetAcceptedAndRejectedInStageStatistics(int? srchRecruitJobCode, int? personalInterviewStagesCode);

        /// <summary>
        /// Get Have Offer Statistics
        /// </summary>
        /// <param name="srchRecruitJobCode"></param>
        /// <returns></returns>
        List<RecDashboardDto> GetHaveOfferStatistics(int? srchRecruitJobCode);

        /// <summary>
        /// Get Hired Statistics
        /// </summary>
        /// <param name="srchRecruitJobCode"></param>
        /// <returns></returns>
        List<RecDashboardDto> GetHiredStatistics(int? srchRecruitJobCode);

        /// <summary>
        /// Get Candidates With Job Offer
        /// </summary>
        /// <param name="srchFieldCode"></param>
        /// <param name="srchRecruitJobCode"></param>
        /// <returns></returns>
        List<RecruitJobCandidatesDto> GetCandidatesWithJobOffer(int srchFieldCode, int? srchRecruitJobCode);

        /// <summary>
        /// Get Candidate Accepted And Rejected In Jobs
        /// </summary>
        /// <param name="srchFieldCode"></param>
        /// <param name="srchRecruitJobCode"></param>
        /// <returns></returns>
        List<RecruitJobCandidatesDto> GetCandidateAcceptedAndRejectedInJobs(int srchFieldCode, int? srchRecruitJobCode);

        /// <summary>
        /// Get Candidates Hired
        /// </summary>
        /// <param name="srchFieldCode"></param>
        /// <param name="srchRecruitJobCode"></param>
        /// <returns></returns>
        List<RecruitJobCandidatesDto> GetCandidatesHired(int srchFieldCode, int? srchRecruitJobCode);

        /// <summary>
        /// Get Candidate Accepted And Rejected In Stage
        /// </summary>
        /// <param name="srchFieldCode"></param>
        /// <param name="recruitJobCode"></param>
        /// <param name="personalInterviewStagesCode"></param>
        /// <returns></returns>
        List<CandidateApplyingStagesModel> GetCandidateAcceptedAndRejectedInStage(int srchFieldCode, int? recruitJobCode, int? personalInterviewStagesCode);
    }
}
