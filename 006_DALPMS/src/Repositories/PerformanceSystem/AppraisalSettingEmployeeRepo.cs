using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using DALTATO.ExtensionMethods; // WhereIf

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalSettingEmployeeRepo : IAppraisalSettingEmployeeRepo<AppraisalSettingEmployee>, IDisposable
    {
        private PMSContext _context;
        public AppraisalSettingEmployeeRepo(PMSContext context)
        {
            this._context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulls the context after disposing it so a second Dispose returns early.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (this._context == null)
                return;
            this._context.Dispose();
            this._context = (PMSContext)null;
        }



        public void Add(List<AppraisalSettingEmployee> entities)
        {
            _context.AppraisalSettingEmployees.AddRange(entities);
        }

        /// <summary>
        /// Replaces the whole employee list of one setting: every existing row for the code is
        /// removed, then the given rows are added. Both changes only take effect together when the
        /// context is saved. An empty list leaves the setting with no employees.
        /// </summary>
        public void Save(int appraisalSettingCode, List<AppraisalSettingEmployee> entities)
        {
            var appList = _context.AppraisalSettingEmployees
                                           .Where(p => p.AppraisalSettingCode == appraisalSettingCode).ToList();
            if(appList != null && appList.Any())
            {
                _context.AppraisalSettingEmployees.RemoveRange(appList);
            }

            Add(entities);
        }
        public IQueryable<AppraisalSettingEmployee> GetAppSettingEmpByAppraisalSettingCode(int appraisalSettingCode)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Include(p => p.SubEvaluation)
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode).AsQueryable();
        }
        /// <summary>
        /// Only rows flagged IsOutFilter, with their sub-evaluation loaded.
        /// </summary>
        public List<AppraisalSettingEmployee> GetAppSettingEmpIsOutFilter(int appraisalSettingCode)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Include(p => p.SubEvaluation)
                                                            .Where(x => x.IsOutFilter == true)
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode)
                                                            .ToList();
        }
        public List<int> GetListAppSettingEmpCodeSavedFromOutFilter(int appraisalSettingCode)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode)
                                                            .Where(x => x.IsOutFilter == true)
                                                            .Select(x => x.EmployeeCode)
                                                            .ToList();
        }



        /// <summary>
        /// Only employees marked SubjectToEvaluate == 1. Duplicates are not removed here, unlike
        /// GetSubEvaluationActiveEmployeeCodes.
        /// </summary>
        public List<int> GetEmployeesCodeBySettingCodeAndSubEvaluation(int appraisalSettingCode, int subEvaluation)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode)
                                                            .Where(x => x.SubEvaluationCode == subEvaluation)
                                                            .Where(x => x.SubjectToEvaluate == 1)
                                                            .Select(x => x.EmployeeCode)
                                                            .ToList();
        }
        public List<AppraisalSettingEmployee> GetEmployeesBySettingCodeAndSubEvaluation(int appraisalSettingCode, int subEvaluation)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode)
                                                            .Where(x => x.SubEvaluationCode == subEvaluation)
                                                            .Where(x => x.SubjectToEvaluate == 1)
                                                            .ToList();
        }

        /// <summary>
        /// The country check runs in C# before the query is sent, so only the exact string "EG"
        /// uses the Active flag. Any other value, including null, filters by listHRStatus instead,
        /// and an empty status list returns no codes. Distinct makes each employee code appear
        /// once.
        /// </summary>
        public List<int> GetSubEvaluationActiveEmployeeCodes(int appraisalSettingCode, int subEvaluation, string CountryCode,  List<int> listHRStatus)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode)
                                                            .Where(x => x.SubEvaluationCode == subEvaluation)
                                                            .Where(x => x.SubjectToEvaluate == 1)
                                                            .WhereIf(CountryCode == "EG", p => p.Employee.Active == 1) // Egypt only "Active == 1"
                                                            .WhereIf(CountryCode != "EG", p => listHRStatus.Contains((int)p.Employee.HRStatusCode))
                                                            .Select(p => p.EmployeeCode)
                                                            .Distinct()
                                                            .ToList();
        }


        /// <summary>
        /// True when at least one employee in the sub-evaluation is marked SubjectToEvaluate == 1.
        /// Active flag and HR status are not checked here.
        /// </summary>
        public bool CheckAppraisalSettingSubHaveEmployees(int appraisalSettingCode, int subEvaluation)
        {
            return _context.AppraisalSettingEmployees.AsNoTracking()
                                                            .Where(x => x.AppraisalSettingCode == appraisalSettingCode)
                                                            .Where(x => x.SubEvaluationCode == subEvaluation)
                                                            .Where(x => x.SubjectToEvaluate == 1)
                                                            .Any();
        }
    }
}
