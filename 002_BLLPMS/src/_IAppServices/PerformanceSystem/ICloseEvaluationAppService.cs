/*
 * Declares the contract for closing an evaluation step. It reads per-employee evaluation
 * percentages and saves the closure, both keyed by the same setting, period and sub-evaluation
 * codes. It inherits ILogData.
 */
using DAL.PMS.Model;
using SharedKernel.Global.SendEmailSetting;
using System;
using System.Collections.Generic;
using SharedKernel.Global;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICloseEvaluationAppService : ILogData
    {

        /// <summary>
        /// Returns CloseEvaluationModel from the DAL model namespace rather than a DTO.
        /// </summary>
        List<CloseEvaluationModel> GetAllEmpEvaluationPercentage(int appraisalSettingCode,
               int appraisalSettingPeriodCode, int subEvaluationCode);

        void SaveClosedEvaluation(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode, int actionBy, DateTime date);

    }
}
