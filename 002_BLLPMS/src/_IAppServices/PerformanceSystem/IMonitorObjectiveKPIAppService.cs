/*
 * Declares a contract for monitoring objective KPIs. It drills down from a setting's goals to goal
 * departments, department objectives, objective KPIs and the employees on one KPI. It also sends
 * mail and lists settings. It inherits ILogData and ISendMailData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IMonitorObjectiveKPIAppService : ILogData, ISendMailData
    {
        List<MonitorAppraisalSettingGoalDto> GetAllAppraisalSettingGoals(int appraisalSettingCode);
        List<MonitorDepartmentDto> GetGoalDepartments(int appraisalGoalSettingDetailCode);
        /// <summary>
        /// Needs the goal setting detail code, the department code and the setting code together.
        /// </summary>
        List<MonitorObjectiveDto> GetDepartmentObjectives(int appraisalGoalSettingDetailCode, string departmentCode, int appraisalSettingCode);
        List<MonitorObjectiveKPIDto> GetObjectiveKPIs(int appraisalGoalObjectiveDetailCode);
        /// <summary>
        /// Needs both the objective detail code and the KPI element code.
        /// </summary>
        List<MonitorGetKPIEmployeeDto> GetKPIEmployees(int appraisalGoalObjectiveDetailCode, int kPIElementCode);
        void SendMail(int appraisalGoalObjectiveCode, int actionBy);
        List<MonitorAppraisalSettingListDto> GetAppraisalSettingList();
    }
}
