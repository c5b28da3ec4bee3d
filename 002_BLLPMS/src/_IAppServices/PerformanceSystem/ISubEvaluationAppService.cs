/*
 * Declares the standard contract for sub-evaluations: get by id, list, paged quick search, add,
 * edit and remove. Add and edit share one DTO. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ISubEvaluationAppService : ILogData
    {
        SubEvaluationByIdDto GetById(int id);
        IList<SubEvaluationListDto> GetAll();
        PagingResult<SubEvaluationGridDto> GetAllSearch(QuickSearchDto search);
        void Add(SubEvaluationDto model);
        void Edit(SubEvaluationDto model);
        int Remove(int id);
    }
}
