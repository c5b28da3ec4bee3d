/*
 * Declares the contract for assigning KPIs to employees within an appraisal setting. It searches
 * assignments, reads objective KPIs per department and drills from sub-evaluation down to employee
 * KPIs. It also saves assignments, reads and saves verified KPI weights, and submits a
 * department's KPIs. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IAppraisalEmployeeKPIAppService : ILogData
    {
        List<AppraisalEmployeeKPIGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy);

        List<AppraisalGoalObjectiveKPIListDto> GetAppraisalObjectiveKPI(string departmentCode, int appraisalSettingCode, int actionBy);
        List<AppraisalSubEvaluationListDto> GetAllSubEvaluationKpiByAppSettingCode(int appraisalSettingCode);
        /// <summary>
        /// Four codes together narrow the result: setting, sub-evaluation, KPI element and
        /// objective detail.
        /// </summary>
        List<AppraisalEmployeeKPIDto> GetSubEvaluationEmployeeKpi(int appraisalSettingCode, int subEvaluationCode, int kpiElementCode,
            int objectiveDetailCode);
        void SaveAppraisalEmployeeKPI(AppraisalEmployeeKPIMasterAddDto appraisalEmployeeKPI);
        AppraisalEmployeeKPIViewDataDto GetAppraisalEmployeeKPIViewData(int appraisalGoalObjectiveCode);

        List<AppraisalEmployeeSubVerifyKPIWeightDto> GetEmployeeVerifyKPIWeight(int appraisalSettingCode);
        void SaveVerifyKPIWeight(VerifyKPIWeightMasterAddDto verifyKPIWeightMaster);

        /// <summary>
        /// The department is given by its string code together with the appraisal setting code, not
        /// by one key.
        /// </summary>
        void SubmitEmployeeKPI(string departmentCode, int appraisalSettingCode);
    }
}
