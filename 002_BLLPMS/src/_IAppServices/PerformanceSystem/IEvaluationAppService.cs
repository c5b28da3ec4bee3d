/*
 * Declares the standard contract for evaluations: get by id, list, paged quick search, add, edit
 * and remove. Add and edit share one DTO. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IEvaluationAppService : ILogData
    {
        EvaluationByIdDto GetById(int id);
        IList<EvaluationListDto> GetAll();
        PagingResult<EvaluationGridDto> GetAllSearch(QuickSearchDto search);
        void Add(EvaluationDto model);
        void Edit(EvaluationDto model);
        int Remove(int id);
    }
}
