/*
 * Declares the contract for employees' opinions on their competency evaluation. It searches,
 * prepares data for one approval, lists competencies and elements for one evaluator, and saves
 * opinions in a batch. It inherits ILogData and ISendMailData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global;
using SharedKernel.Global.SendEmailSetting;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface IEmployeeOpinionEvaluationAppService : ILogData, ISendMailData
    {
        List<EmployeeOpinionGridDto> GetAllSearch(CompetencyApprovalSearchDto search);

        EmployeeOpinionPrepareDto GetPrepareEmployeeOpinion(int competencyApprovalCode);

        /// <summary>
        /// The evaluator argument selects which evaluator's rows are returned for the approval.
        /// </summary>
        List<EmpOpinionCompetencyEvaluationDetailDto> GetCompetenciesEmlements(int competencyApprovalCode, int evaluator);

        void SaveEmployeeOpinion(List<EmployeeOpinionEvaluationSaveDto> listEmployeeOpinion, DateTime date, int actionBy);
    }
}
