/*
 * Defines job roles: lookup by id, a full list, paged quick search, save and remove.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Implementers expose LogData through ILogData. Save's id defaults to 0, the value
    /// WorkSiteService.Save treats as a new record, while any other value there edits that record.
    /// </summary>
    public interface IJobRoleService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required Jobrole Model</returns>
        JobRoleDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<JobRoleDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<JobRoleDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(JobRoleDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);
    }
}
