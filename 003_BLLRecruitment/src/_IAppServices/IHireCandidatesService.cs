/*
 * Defines the hiring step: paged candidates for hire, marking an application as hired, reading the
 * hired-status lookup, and saving or reading hiring details by apply-for-job code.
 */
using DAL.Recruitment.Models;
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// UpdateCandidateIsHired takes the whole ApplyForJobDto and returns an int. SaveHiringDetails
    /// and GetHiringDetails share HiringDetailsDto, and the read is keyed by applyForJobCode.
    /// </summary>
    public interface IHireCandidatesService : ILogData
    {
        /// <summary>
        /// Save Hiring Details
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int SaveHiringDetails(HiringDetailsDto model);

        /// <summary>
        /// Get Candidates For Hire
        /// </summary>
        /// <returns></returns>
        PagingResult<RecruitJobCandidatesDto> GetCandidatesForHire(RecruitJobCandidatesSearchDto search);

        /// <summary>
        /// Update Candidate Is Hired
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int UpdateCandidateIsHired(ApplyForJobDto model);

        /// <summary>
        /// Get Hired Status
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetHiredStatus();

        /// <summary>
        /// Get Hiring Details
        /// </summary>
        /// <param name="applyForJobCode"></param>
        /// <returns></returns>
        HiringDetailsDto GetHiringDetails(int applyForJobCode);
    }
}
