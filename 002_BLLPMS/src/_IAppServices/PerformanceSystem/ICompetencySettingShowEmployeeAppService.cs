/*
 * Declares the contract for viewing employees under a competency setting detail: a grid for the
 * detail, and one employee's record keyed by detail code plus employee code.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencySettingShowEmployeeAppService : ILogData
    {
        List<CompetencySettingShowEmployeeGridDto> GetAllSearch(int appraisalSettingDetailCode);
        CompetencySettingShowEmployeeMasterDto GetById(int appraisalSettingDetailCode, int employeeCode);
    }
}
