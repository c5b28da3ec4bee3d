/*
 * Declares survey type management with the same shape as the category contract, Save's id also
 * defaulting to 0, plus GetSurveyTypesWithoutCategories as a second read-only list.
 */
using BLL.AdditionalHR.IAppSerivce;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.AdditionalHR.IAppSerivce.Survey
{
    public interface ISurveyTypeAppService : ILogData
    {
        IReadOnlyList<SurveyTypeDto> GetAll();
        PagingResult<SurveyTypeDto> GetAllSearch(QuickSearchDto quickSearch);
        SurveyTypeDto GetById(int id);
        int Save(SurveyTypeDto model, int id = 0);
        int Delete(int id);
        IReadOnlyList<SurveyTypeDto> GetSurveyTypesWithoutCategories();

    }
}
