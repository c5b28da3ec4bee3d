/*
 * Declares the data contract for the employees attached to an appraisal setting. Every member is
 * keyed by the setting's integer code, and several also take a sub-evaluation number. The element
 * type is a type parameter, so the implementing class chooses it, and callers dispose the
 * repository through IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalSettingEmployee Pattern
    /// </summary>
    public interface IAppraisalSettingEmployeeRepo<AppraisalSettingEmployee> : IDisposable
    {
        /// <summary>
        /// Takes one setting code beside the list, so the whole list is saved under a single
        /// setting.
        /// </summary>
        void Save(int appraisalSettingCode, List<AppraisalSettingEmployee> entities);
        /// <summary>
        /// Returns an IQueryable, so filters or paging the caller adds are composed before the
        /// query is executed.
        /// </summary>
        IQueryable<AppraisalSettingEmployee> GetAppSettingEmpByAppraisalSettingCode(int appraisalSettingCode);
        List<AppraisalSettingEmployee> GetAppSettingEmpIsOutFilter(int appraisalSettingCode);
        List<int> GetListAppSettingEmpCodeSavedFromOutFilter(int appraisalSettingCode);
        List<int> GetEmployeesCodeBySettingCodeAndSubEvaluation(int appraisalSettingCode, int subEvaluation);
        List<AppraisalSettingEmployee> GetEmployeesBySettingCodeAndSubEvaluation(int appraisalSettingCode, int subEvaluation);
        bool CheckAppraisalSettingSubHaveEmployees(int appraisalSettingCode, int subEvaluation);
        List<int> GetSubEvaluationActiveEmployeeCodes(int appraisalSettingCode, int subEvaluation, string CountryCode,List<int> listHRStatus);
    }
}
