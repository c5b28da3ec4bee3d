/*
 * Declares the standard contract for goal types: get by id, list, paged quick search, add, edit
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
    public interface IGoalTypeAppService : ILogData
    {
        GoalTypeByIdDto GetById(int id);
        IList<GoalTypeListDto> GetAll();
        PagingResult<GoalTypeGridDto> GetAllSearch(QuickSearchDto search);
        void Add(GoalTypeDto model);
        void Edit(GoalTypeDto model);
        int Remove(int id);
    }
}
