/*
 * Declares the contract for the attendance rules of one competency setting: load by setting code
 * and save a batch. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencySettingAttendanceAppService : ILogData
    {
        CompetencySettingAttendanceByIdMasterDto GetById(int appraisalCompetencySettingCode);
        void Save(List<CompetencySettingAttendanceDto> modelList);
    }
}
