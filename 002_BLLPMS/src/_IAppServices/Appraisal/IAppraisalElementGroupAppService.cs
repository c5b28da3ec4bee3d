/*
 * Declares appraisal element group maintenance: lookup by id, a paged QuickSearchDto search, an
 * unpaged full list, save with an optional id defaulting to 0, remove, and a batch lookup by a
 * list of group codes.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IAppraisalElementGroupAppService : ILogData
{
    AppraisalElementGroupDto GetById(int id);
    PagingResult<AppraisalElementGroupDto> GetAll(QuickSearchDto search);
    IList<AppraisalElementGroupDto> GetAllAppraisalElementGroup();
    int Save(AppraisalElementGroupDto model, int id = 0);
    int Remove(int id);
    IList<AppraisalElementGroupDto> GetElementGroupByCodes(List<int> appraisalElementGroupCodes);
}
