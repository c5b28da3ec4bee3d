/*
 * Contract for course category reads (single, all, paged quick search, list) and for save and
 * remove, with log data supplied through ILogData.
 */
using Models.Training;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices;

public interface ICourseCategoryService : ILogData
{
    CourseCategoryDto GetById(int id);
    IList<CourseCategoryGridDto> GetAll();
    PagingResult<CourseCategoryGridDto> GetAllSearch(QuickSearchDto search);
    IList<CourseCategoryDto> GetList();
    int Save(CourseCategoryDto model, int id = 0);
    int Remove(int id);
}
