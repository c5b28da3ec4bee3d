/*
 * Declares the service contract for employee evaluation: a grid query, loading one record to
 * evaluate by its sub-evaluation code, saving a batch of KPI results, and listing evaluation
 * categories. It inherits logging support from ILogData.
 */
using SharedKernel.Global.SendEmailSetting;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IAppEmployeeEvaluationAppService : ILogData
    {
        /// <summary>
        /// evaluationStatus and employeeId are nullable, so callers may leave those two filters
        /// out.
        /// </summary>
        List<AppEmployeeEvaluationGridDto> GetAllEmployeeEvaluation(int appraisalSettingCode, int actionBy,DateTime date, byte type,  byte? evaluationStatus, int? employeeId);

        AppEmployeeEvaluationGetDto GetEmployeeToEvaluate(int appraisalEmployeeSubEvaluationCode);

        void SaveEmployeeEvaluationKPI(List<AppEmployeeEvaluationAddDto> empKPIResultList, int actionBy, DateTime dateTime);

        List<EvaluationCategoryListDto> GetEvaluationCategories(int appraisalSettingCode, int actionBy, DateTime date);
    }
}
