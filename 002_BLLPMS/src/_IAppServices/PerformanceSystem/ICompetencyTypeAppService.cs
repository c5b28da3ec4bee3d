/*
 * Declares the contract for competency types: CRUD and paged search. It also lists competency
 * rules, and types combined with rules or with rule competency indicators. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyTypeAppService : ILogData
    {
        CompetencyTypeByIdDto GetById(int id);
        IList<CompetencyTypeListDto> GetAll();
        PagingResult<CompetencyTypeGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(CompetencyTypeDto model);
        void Edit(CompetencyTypeDto model);
        int Remove(int id);
        IList<CompetencyRuleDto> GetCompetencyRuleList();
        IList<CompetencyTypeWithRuleListDto> GetCompetencyTypeWithRuleList();
        /// <summary>
        /// Returns the plain list DTO, unlike GetCompetencyTypeWithRuleList.
        /// </summary>
        IList<CompetencyTypeListDto> GetCompetencyTypeWithRuleCompetencyIndicatorsList();
    }
}
