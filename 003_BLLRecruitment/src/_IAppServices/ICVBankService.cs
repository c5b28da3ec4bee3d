/*
 * Defines the CV bank: reading and searching recruit employee records as RecruitEmployeeDto,
 * saving CVs entered offline, removing records, listing candidates' job applications per recruit
 * job, and adding or editing experience entries. Through ILogData, implementers carry a settable
 * LogData.
 */
using DAL.Recruitment.Models;
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    public interface ICVBankService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required Employee Model</returns>
        RecruitEmployeeDto GetDetails(int id);

        /// <summary>
        /// Get By Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        RecruitEmployeeDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<RecruitEmployeeDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<RecruitEmployeeDto> GetAllSearch(CVBankSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="actionBy"></param>
        /// <returns></returns>
        int SaveOfflineCv(RecruitEmployeeDto model,int actionBy);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);

        /// <summary>
        /// GetCandidatesAppliedJobsByRecJob
        /// </summary>
        /// <returns></returns>
        PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search);
        /// <summary>
        /// Takes only the experience DTO and returns an int, the same result type as the other
        /// write methods here.
        /// </summary>
        int AddEmployeeExperianceCv(RecruitEmployeeExperianceDto Model);
        /// <summary>
        /// Edits an existing experience entry. It takes no separate id parameter, only the DTO.
        /// </summary>
        int EditEmployeeExperianceCv(RecruitEmployeeExperianceDto model);
    }
}
