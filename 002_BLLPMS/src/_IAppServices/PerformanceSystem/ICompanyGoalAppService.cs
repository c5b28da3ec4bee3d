/*
 * Declares the standard contract for company goals: get by id, full list, paged search, add, edit
 * and remove. Add and edit take the same DTO. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompanyGoalAppService : ILogData
    {
        CompanyGoalByIdDto GetById(int id);
        IList<CompanyGoalListDto> GetAll();
        PagingResult<CompanyGoalGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(CompanyGoalDto model);
        void Edit(CompanyGoalDto model);
        int Remove(int id);
    }
}
