/*
 * Declares the standard contract for competencies: get by id, full list, paged search, add, edit
 * and remove. Add and edit take one DTO type. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyAppService : ILogData
    {
        CompetencyByIdDto GetById(int id);
        IList<CompetencyListDto> GetAll();
        /// <summary>
        /// Search takes a QuickSearchDto, not the PerformanceCommonSearchDto used elsewhere.
        /// </summary>
        PagingResult<CompetencyGridDto> GetAllSearch(QuickSearchDto search);
        void Add(CompetencyDto model);
        void Edit(CompetencyDto model);
        int Remove(int id);
    }
}
