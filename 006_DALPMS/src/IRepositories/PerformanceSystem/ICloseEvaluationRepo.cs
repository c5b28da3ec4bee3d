/*
 * Contract for closing evaluations, keyed by setting code, period code and sub-evaluation code. A
 * caller can check for or read existing closed rows, read KPI percentage models in a chosen
 * language, and save a list of CloseEvaluation entities.
 */
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using SharedKernel.Global;
using System;
using System.Collections.Generic;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of CloseEvaluation Pattern
    /// </summary>
    public interface ICloseEvaluationRepo : IDisposable
    {
        List<CloseEvaluation> GetClosedEvaluations(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode);
        /// <summary>
        /// Returns view models rather than entities, with text in the requested language.
        /// </summary>
        List<CloseEvaluationModel> GetAllKPIEmpEvaluationPercentage(int appraisalSettingCode, int appEmpperiodCode,int subEvaluationCode, Languages LanguageId);
        void SaveClosedEvaluations(List<CloseEvaluation> listEntity);
        bool CheckHaveCloseEvaluation(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode);
    }
}
