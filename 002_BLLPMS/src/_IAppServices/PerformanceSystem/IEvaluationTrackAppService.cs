/*
 * Declares the standard contract for evaluation tracks: get by id, list, paged search, add, edit
 * and remove. Add and edit take one DTO. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IEvaluationTrackAppService : ILogData
    {
        EvaluationTrackByIdDto GetById(int id);
        IList<EvaluationTrackListDto> GetAll();
        /// <summary>
        /// Search takes PerformanceCommonSearchDto.
        /// </summary>
        PagingResult<EvaluationTrackGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(EvaluationTrackDto model);
        void Edit(EvaluationTrackDto model);
        int Remove(int id);
    }
}
