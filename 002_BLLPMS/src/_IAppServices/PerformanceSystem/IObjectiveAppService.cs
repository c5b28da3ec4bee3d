/*
 * Declares the contract for objectives: CRUD, paged search, and a list filtered by department
 * code. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IObjectiveAppService : ILogData
    {
        ObjectiveByIdDto GetById(int id);
        IList<ObjectiveListDto> GetAll();
        /// <summary>
        /// Returns a List, while GetAll returns an IList of the same DTO.
        /// </summary>
        List<ObjectiveListDto> GetObjectiveListByDepartmentCode(string departmentCode);
        PagingResult<ObjectiveGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(ObjectiveDto model);
        void Edit(ObjectiveDto model);
        int Remove(int id);
    }
}
