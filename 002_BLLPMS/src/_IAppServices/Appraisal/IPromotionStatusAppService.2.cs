using Models.PMS.Appraisal;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

/// <summary>
/// Contract for promotion statuses. id 0 selects create.
/// </summary>
public interface IPromotionStatusAppService : ILogData
{
    PromotionStatusDto GetById(int id);
    PagingResult<PromotionStatusDto> GetAll(QuickSearchDto search);
    List<PromotionStatusDto> GetAllPromotionStatus();
    int Save(PromotionStatusDto model, int id = 0);
    int Remove(int id);
}
