/*
 * Defines job offer parameters ordered inside groups: create, read, update, delete and quick
 * search, the highest order number in a group, paged parameters of one group, bulk reordering, and
 * the list of active parameters.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// GetMaxOrderNo returns the highest order number in the given group. For example, if a group's
    /// parameters have order numbers 1, 2 and 5, it returns 5. UpdateJobParameterSort receives the
    /// whole reordered list together with currentDate and userCode, so the date and acting user
    /// come from the caller, not from the service. It returns an int.
    /// </summary>
    public interface IJobOfferParameterService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required JobOfferParameter Model</returns>
        JobOfferParameterDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<JobOfferParameterDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<JobOfferParameterDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(JobOfferParameterDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);

        /// <summary>
        /// Get Max Order No
        /// </summary>
        /// <param name="jobOfferParameterGroupCode"></param>
        /// <returns></returns>
        int GetMaxOrderNo(int jobOfferParameterGroupCode);

        /// <summary>
        /// Get Job Offer Parameter By Group
        /// </summary>
        /// <param name="searchSortingJobOfferParameterGroup"></param>
        /// <returns></returns>
        PagingResult<JobOfferParameterDto> GetJobOfferParameterByGroup(SearchSortingJobOfferParameterGroup searchSortingJobOfferParameterGroup);

        /// <summary>
        /// Update Job Parameter Sort
        /// </summary>
        /// <param name="lstJobOfferParameter"></param>
        /// <param name="currentDate"></param>
        /// <param name="userCode"></param>
        /// <returns></returns>
        int UpdateJobParameterSort(List<JobOfferParameterDto> lstJobOfferParameter, DateTime currentDate, int userCode);

        /// <summary>
        /// Get Active Job Offer Parameters
        /// </summary>
        /// <returns></returns>
        List<JobOfferParameterDto> GetActiveJobOfferParameters();
    }
}
