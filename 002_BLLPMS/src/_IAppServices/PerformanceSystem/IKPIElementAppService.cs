/*
 * Declares the contract for KPI elements: CRUD and paged search, a list filtered by department
 * code, and the list of KPI calculation methods. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IKPIElementAppService : ILogData
    {
        KPIElementByIdDto GetById(int id);
        IList<KPIElementListDto> GetAll();
        /// <summary>
        /// Returns a List, while GetAll returns an IList of the same DTO.
        /// </summary>
        List<KPIElementListDto> GetKPIElementListByDepartmentCode(string departmentCode);
        PagingResult<KPIElementGridDto> GetAllSearch(PerformanceCommonSearchDto search);
        void Add(KPIElementDto model);
        void Edit(KPIElementDto model);
        int Remove(int id);
        IList<KPICalculationMethodDto> GetKPICalculationMethodList();
    }
}
