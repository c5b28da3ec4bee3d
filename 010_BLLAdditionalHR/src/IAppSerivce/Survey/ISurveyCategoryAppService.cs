/*
 * Declares survey category management: a read-only list, a paged quick search, lookup by id,
 * delete, and one Save whose id defaults to 0.
 */
using BLL.AdditionalHR.IAppSerivce;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.AdditionalHR.IAppSerivce.Survey
{
    public interface ISurveyCategoryAppService : ILogData
    {
        IReadOnlyList<SurveyCategoryDto> GetAll();
        PagingResult<SurveyCategoryDto> GetAllSearch(QuickSearchDto quickSearch);
        SurveyCategoryDto GetById(int id);
        int Save(SurveyCategoryDto model, int id = 0);
        int Delete(int id);
    }
}
