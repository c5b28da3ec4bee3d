/*
 * Contract for academic year reads (single, all, paged quick search, list) and for save and
 * remove, with log data supplied through ILogData.
 */
using Models.Training;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices;

public interface IAcademicYearService : ILogData
{
    AcademicYearDto GetById(int id);
    IList<AcademicYearGridDto> GetAll();
    PagingResult<AcademicYearGridDto> GetAllSearch(QuickSearchDto search);
    IList<AcademicYearDto> GetList();
    int Save(AcademicYearDto model, int id = 0);
    int Remove(int id);
}
