/*
 * Declares a paged list of users responsible for evaluation stages, filtered by a
 * SecurityUserSearchDto, and a toggle that sets one user's responsibility from a checked flag.
 */
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    public interface IResponsibleForEvaluationStagesAppService : ILogData
    {
        PagingResult<ResponsibleForEvaluationStagesDto> GetAll(SecurityUserSearchDto securityUserSearchDto);
        int ToggleUserEvaluationResponsibility(int userCode, bool isChecked);

    }
}
