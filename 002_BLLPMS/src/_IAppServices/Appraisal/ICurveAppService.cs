/*
 * Declares curve maintenance: lookup by id, paged and unpaged listing, batch lookup by codes, save
 * with an optional id, and remove. GetCurvedlevels returns the AppraisallevelDto items for one
 * curve code.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface ICurveAppService : ILogData
{
    CurveDto GetById(int id);
    PagingResult<CurveDto> GetAll(QuickSearchDto search);
    IList<CurveDto> GetAllCurve();
    IList<AppraisallevelDto> GetCurvedlevels(int curveCode);
    int Save(CurveDto model, int id = 0);
    int Remove(int id);
    IList<CurveDto> GetCurveByCodes(List<int> curveCodes);
}
