/*
 * Defines endorsement records: lookup by id, a single first endorsement, a full list, paged quick
 * search, save and remove.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// GetFirstEndorsement takes no arguments and returns a single EndorsementDto, so the
    /// implementation decides which record counts as first. Save's id defaults to 0, the value
    /// WorkSiteService.Save treats as an insert, and both write methods return an int.
    /// </summary>
    public interface IEndorsementService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required Endorsement Model</returns>
        EndorsementDto GetById(int id);

        /// <summary>
        /// Get First Endorsement
        /// </summary>
        /// <returns></returns>
        EndorsementDto GetFirstEndorsement();

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<EndorsementDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<EndorsementDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(EndorsementDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);
    }
}
