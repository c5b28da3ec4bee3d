/*
 * Declares appraisal level maintenance: paged and unpaged GetAll overloads, lookup by one id or by
 * a list of codes, a LookupDto projection, save with an optional id, and remove.
 */
using Models.PMS;
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface ICurvelevelAppService : ILogData
{
    AppraisallevelDto GetById(int id);
    /// <summary>
    /// QuickSearchDto is written with its full namespace because SharedKernel.Global.Dto is not
    /// imported in this file.
    /// </summary>
    PagingResult<AppraisallevelDto> GetAll(SharedKernel.Global.Dto.QuickSearchDto search);
    List<AppraisallevelDto> GetAll();
    List<AppraisallevelDto> GetAllByCodes(List<int> appraisallevelCodes);
    List<LookupDto> GetCurvelevelLookup();
    int Save(AppraisallevelDto model, int id = 0);
    int Remove(int id);
}
