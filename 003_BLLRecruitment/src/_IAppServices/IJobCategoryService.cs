/*
 * Defines create, read, update, delete and quick search for job categories, plus a list of
 * positions returned as PositionDto.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using PositionDto = Models.Recruitment.PositionDto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Save keeps the id = 0 default that WorkSiteService.Save treats as a new record. LogData
    /// comes from ILogData.
    /// </summary>
    public interface IJobCategoryService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required Jobcategory Model</returns>
        JobCategoryDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<JobCategoryDto> GetAll();

        /// <summary>
        /// Returns positions, not categories. PositionDto resolves to
        /// Models.Recruitment.PositionDto through the alias above.
        /// </summary>
        IList<PositionDto> GetAllJobsList();
        

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<JobCategoryDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(JobCategoryDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);
    }
}
