/*
 * Produces and then freezes the closing scores for one sub-evaluation within one appraisal setting
 * and period. For display, GetAllEmpEvaluationPercentage returns the stored closed records when
 * any exist, refreshed with current employee details. When none exist, it computes live figures by
 * merging KPI percentages from the repository with competency percentages built in this class.
 * GetEmpsCompetenciesPercentage scores the competency results, and GetAllCompetencyEmployees adds,
 * at zero, active employees who have no results. SaveClosedEvaluation repeats the same merge,
 * stamps the keys and the closing user onto mapped entities, and commits them in one go; it
 * refuses to run if the sub-evaluation is already closed.
 */
namespace BLL.PMS.AppServices.PerformanceSystem
{
    using AutoMapper;
    using BLL.PMS._IAppServices;
    using BLL.PMS._IAppServices.PerformanceSystem;
    using DAL.PMS;
    using DAL.PMS.Model;
    using ApplicationContext = DAL.PMS.ApplicationContext;
    using Models.PMS.PerformanceSystem;
    using Models.PMS.Resource;
    using SharedKernel.PMS;
    using DALTATO.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL = DAL.PMS.Entities.PerformanceSystem;
    public partial class CloseEvaluationAppService : ICloseEvaluationAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Audit context that SaveClosedEvaluation copies onto the unit of work before it writes.
        /// </summary>
        public LogData LogData { get; set; }
        public CloseEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// Returns one row per employee with KPI, competency and formatted total percentages. Rows
        /// come from the stored closed records if the sub-evaluation was closed, and are computed
        /// live otherwise.
        /// </summary>
        public List<CloseEvaluationModel> GetAllEmpEvaluationPercentage(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            List<CloseEvaluationModel> list = new List<CloseEvaluationModel>();
            var closedEvaluations = _unitOfWork.CloseEvaluationRepo
                                               .GetClosedEvaluations(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode);
            list = _mapper.Map<List<CloseEvaluationModel>>(closedEvaluations);
            // No stored rows means the sub-evaluation is not closed yet, so the figures are built
            // live. ToDictionary requires each employee code to appear only once in the KPI list.
            if(list == null || list.Count == 0)
            {
                list = new List<CloseEvaluationModel>();
                var allKpiEmployees = _unitOfWork.CloseEvaluationRepo
                                              .GetAllKPIEmpEvaluationPercentage(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode
                                              , ApplicationContext.AppConfiguration.CurrentLanguage);
                List<CloseEvaluationModel> list1 = GetCompetencyEmployeeEvaluation(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode);
                var kpis = allKpiEmployees.ToDictionary(x => x.EmployeeCode);
                // An employee who is in both lists takes the competency percentage into the KPI
                // row. A competency-only employee is appended as it is, with name details already
                // filled and the KPI percentage left at its default.
                foreach (var c in list1)
                {
                    if (kpis.TryGetValue(c.EmployeeCode, out var match))
                    {
                        match.CompetencyPercentage = c.CompetencyPercentage;
                    }
                    else
                    {
                        allKpiEmployees.Add(c);
                    }
                }
                list = allKpiEmployees;
            }
            else
            {
                // Stored path: the percentages come from the closed rows, but name, department and
                // position are read again now. The result follows what the employee info lookup
                // returns, so an employee it does not return is dropped from the list.
                var employeeCodes = list.Select(p => p.EmployeeCode).ToList();
                if (employeeCodes != null || employeeCodes.Count > 0)
                {
                    var query = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCodes, HeaderDataProperties.CurrentLanguage)
                                                                    .Select(p => new CloseEvaluationModel()
                                                                    {
                                                                        EmployeeCode = p.EmployeeCode,
                                                                        EmployeeName = p.EmployeeName,
                                                                        DepartmentName = p.DepartmentName,
                                                                        AppraisalSettingCode = appraisalSettingCode,
                                                                        PositionName = p.PositionName,
                                                                        SubEvaluationCode = subEvaluationCode,
                                                                        AppraisalSettingPeriodCode = appraisalSettingPeriodCode,
                                                                        KPIPercentage = list.Where(z => z.EmployeeCode == p.EmployeeCode)
                                                                                            .Select(z => z.KPIPercentage).FirstOrDefault(),
                                                                        CompetencyPercentage = list.Where(z => z.EmployeeCode == p.EmployeeCode)
                                                                        .Select(z => z.CompetencyPercentage).FirstOrDefault()
                                                                    }).ToList();
                    list = query;
                }

            }
            // The total is the plain average of the two percentages, rounded to two decimals, with
            // " %" appended. For example, KPI 80 and competency 65 give 145 / 2 = 72.5, shown as
            // "72.5 %".
            list.ForEach(e => e.TotalPercentage = Math.Round((e.KPIPercentage + e.CompetencyPercentage) / 2, 2) + " %");
            return list;
        }
        /// <summary>
        /// Builds display rows for every active employee of the sub-evaluation from the competency
        /// scores, adding name, department and position. Any employee missing from percentageDict
        /// gets 0. The dictionary requires unique employee codes, which GetAllCompetencyEmployees
        /// keeps for scored employees.
        /// </summary>
        public List<CloseEvaluationModel> GetCompetencyEmployeeEvaluation(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            var allCompetencyEmployees = GetAllCompetencyEmployees(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode);
            var employeeCodes = allCompetencyEmployees.Select(p => p.EmployeeCode).ToList();
            var percentageDict = allCompetencyEmployees.ToDictionary(x => x.EmployeeCode, x => x.Percentage);
            if (employeeCodes != null || employeeCodes.Count > 0)
            {
                var query = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCodes, HeaderDataProperties.CurrentLanguage)
                                                              .Select(p => new CloseEvaluationModel()
                                                              {
                                                                  EmployeeCode = p.EmployeeCode,
                                                                  EmployeeName = p.EmployeeName,
                                                                  DepartmentName = p.DepartmentName,
                                                                  AppraisalSettingCode = appraisalSettingCode,
                                                                  PositionName = p.PositionName,
                                                                  SubEvaluationCode = subEvaluationCode,
                                                                  AppraisalSettingPeriodCode = appraisalSettingPeriodCode,
                                                                  CompetencyPercentage = percentageDict.ContainsKey(p.EmployeeCode) ? percentageDict[p.EmployeeCode] : 0
                                                              }).ToList();
                return query;
            }
            else
            {
                return new List<CloseEvaluationModel>();
            }
        }

        /// <summary>
        /// Each competency element result is cast to int and treated as a score out of 5. For
        /// example, results 4, 5 and 3 give 12 * 100 / (3 * 5) = 80. The query is materialised
        /// before flattening, so SelectMany and GroupBy run in memory. An employee whose
        /// evaluations hold no element results produces no group, so no division by zero occurs.
        /// </summary>
        private List<PreviewEmployeeCompetencyPercentageDto> GetEmpsCompetenciesPercentage(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            var results = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.SubEvaluationCode == subEvaluationCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == appraisalSettingPeriodCode)
                .Select(p => new { p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode, Results = p.CompetencyElementEvaluations.Select(x => (int)x.Result).ToList() })
                .ToList()
                .SelectMany(p => p.Results.Select(result => new { p.EmployeeCode, Result = result }));

            return results.GroupBy(x => x.EmployeeCode)
                .Select(g => new PreviewEmployeeCompetencyPercentageDto
                {
                    EmployeeCode = g.Key,
                    Percentage = Math.Round(g.Sum(x => x.Result) * 100d / (g.Count() * 5), 2)
                }).ToList();
        }

        /// <summary>
        /// Adds active employees with no competency results to the scored list at 0%, so employees
        /// who were never rated still take part in closing.
        /// </summary>
        private List<PreviewEmployeeCompetencyPercentageDto> GetAllCompetencyEmployees(int appraisalSettingCode, int appraisalSettingPeriodCode, int subEvaluationCode)
        {
            var listEmpCompetencyPerc = GetEmpsCompetenciesPercentage(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode);
            List<int> hrStatusCodes = new List<int>();
            // HR status codes are loaded only when the country code is not "EG". For "EG" an empty
            // list is passed to the repository.
            if (ApplicationContext.ConnectionManager.CountryCode != "EG")
            {
                hrStatusCodes = _unitOfWork.PerformanceSysCommonRepo.GetHRStatus(1).Select(x => x.HRStatusCode).ToList();
            }
            var resultEmployees = _unitOfWork.AppraisalSettingEmployeeRepo.GetSubEvaluationActiveEmployeeCodes(appraisalSettingCode, subEvaluationCode, ApplicationContext.ConnectionManager.CountryCode, hrStatusCodes)
                                                                          .Where(e => !listEmpCompetencyPerc.Any(r => r.EmployeeCode == e))
                                                                          .Select(e =>new PreviewEmployeeCompetencyPercentageDto { EmployeeCode = e, Percentage = 0 });
            listEmpCompetencyPerc.AddRange(resultEmployees);
            return listEmpCompetencyPerc;
        }
        /// <summary>
        /// Freezes the current live percentages as closed records. It throws if closed records
        /// already exist for this setting, period and sub-evaluation.
        /// </summary>
        public void SaveClosedEvaluation(int appraisalSettingCode, int appraisalSettingPeriodCode,
                                         int subEvaluationCode, int actionBy, DateTime date)
        {
            // Set before any repository write, so the saves below carry the caller's audit
            // context.
            _unitOfWork.LogData = LogData;
            bool isClosedEvaluation = _unitOfWork.CloseEvaluationRepo.CheckHaveCloseEvaluation(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode);

             if(isClosedEvaluation)
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgCantSaveHaveClosedEvaluation);
            }
            // This is the same merge as the live display path, except that competency-only
            // employees are added with only their code and competency percentage. Their KPI
            // percentage stays at its default.
            var allKpiEmployees = _unitOfWork.CloseEvaluationRepo.GetAllKPIEmpEvaluationPercentage(appraisalSettingCode,
                                                       appraisalSettingPeriodCode, subEvaluationCode, ApplicationContext.AppConfiguration.CurrentLanguage);
            var competencyEmployees = GetAllCompetencyEmployees(appraisalSettingCode, appraisalSettingPeriodCode, subEvaluationCode);
            var kpis = allKpiEmployees.ToDictionary(x => x.EmployeeCode);
            foreach (var c in competencyEmployees)
            {
                if (kpis.TryGetValue(c.EmployeeCode, out var match))
                {
                    match.CompetencyPercentage = c.Percentage;
                }
                else
                {
                    allKpiEmployees.Add(new CloseEvaluationModel() { EmployeeCode = c.EmployeeCode, CompetencyPercentage = c.Percentage });
                }
            }

            // The mapped entities receive the shared keys, the closing user and the date here,
            // because the merged models for competency-only employees do not carry them.
            var closedEval = _mapper.Map<List<DAL.CloseEvaluation>>(allKpiEmployees);
            foreach (var c in closedEval)
            {
                c.AppraisalSettingCode = appraisalSettingCode;
                c.AppraisalSettingPeriodCode = appraisalSettingPeriodCode;
                c.SubEvaluationCode = subEvaluationCode;
                c.CloseBy = actionBy;
                c.CloseDate = date;
            }
            // Everything is written in the single Commit, so either every employee's closed record
            // is stored or none is.
            _unitOfWork.CloseEvaluationRepo.SaveClosedEvaluations(closedEval);
            _unitOfWork.Commit();
        }
    }
}
