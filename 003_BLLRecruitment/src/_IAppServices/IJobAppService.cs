/*
 * Defines positions: paged quick search, the full list, lookup by a string id, and editing with
 * the acting user's code.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using PositionDto = Models.Recruitment.PositionDto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// PositionDto is aliased to Models.Recruitment.PositionDto. GetById takes a string id, unlike
    /// the int ids used by the other services here.
    /// </summary>
    public interface IJobAppService : ILogData
    {
        /// <summary>
        /// Get All
        /// </summary>
        PagingResult<PositionDto> GetAll(QuickSearchDto quickSearch);

        /// <summary>
        /// Get All
        /// </summary>
        List<PositionDto> GetAllPosition();

        /// <summary>
        /// Get By Id
        /// </summary>
        PositionDto GetById(string id);

        /// <summary>
        /// Edit
        /// </summary>
        int Edit(PositionDto entityModel, int actionBy);
    }
}
