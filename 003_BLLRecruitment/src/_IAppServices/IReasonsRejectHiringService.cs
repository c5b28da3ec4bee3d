/*
 * Defines the reasons for rejecting a hire: lookup by id, a full list, paged quick search, save
 * and remove.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Implementers expose LogData through ILogData. Save's id defaults to 0, the value
    /// WorkSiteService.Save treats as a new record, and both write methods return an int.
    /// </summary>
    public interface IReasonsRejectHiringService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required ReasonRejectHiring Model</returns>
        ReasonsRejectHiringDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<ReasonsRejectHiringDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<ReasonsRejectHiringDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(ReasonsRejectHiringDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);
    }
}
