/*
 * Provides the service layer for assigning KPI targets to employees within appraisal settings,
 * then verifying and submitting those assignments. Read methods query repositories on the shared
 * unit of work and project the rows into DTOs, choosing Arabic or English names from
 * HeaderDataProperties.CurrentLanguage. GetSubEvaluationEmployeeKpi builds a grid of up to four
 * period columns per employee and fills it from saved rows. SaveAppraisalEmployeeKPI validates the
 * target totals, clears earlier rows for the same KPI and rebuilds a period, sub-evaluation, KPI
 * tree to insert. SaveVerifyKPIWeight and SubmitEmployeeKPI then move the department's
 * sub-evaluation rows through their status values.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using DALTATO.Exceptions;
using SharedKernel.PMS;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class AppraisalEmployeeKPIAppService : IAppraisalEmployeeKPIAppService, ILogData
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// Set from outside through ILogData and handed to the unit of work only in
        /// SaveAppraisalEmployeeKPI, before that method does anything else.
        /// </summary>
        public LogData LogData { get; set; }
        /// <summary>
        /// All reads and writes go through this one unit of work. Commit is called in
        /// SaveAppraisalEmployeeKPI, CheckAndRemoveAnyExistSavedData and SaveVerifyKPIWeight.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;

        public AppraisalEmployeeKPIAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Lists the goal objectives created by actionBy that have manager approval, with one row
        /// per appraisal setting and department pair. The query stays deferred until the final
        /// ToList.
        /// </summary>
        public List<AppraisalEmployeeKPIGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy)
        {
            var result = _unitOfWork.AppraisalGoalObjectiveRepo.GetAllQueryable()
                .Where(x => x.Audit.CreatedBy == actionBy)
                .Where(p => p.MangerUserApproved == (int)ApproveStatus.Approved)
                  .AsQueryable();
            

            // Quick search matches the text against the Arabic or English name of the evaluation,
            // the company goal or the goal type. When quick search is off, each of the three
            // optional codes adds an exact-match filter only if it has a value. With none of them
            // set, every approved objective is returned.
            if(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch)) {
                result = result.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                  p => (p.AppraisalGoalSettingDetail.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) || p.AppraisalGoalSettingDetail.Evaluation.Name.Contains(search.SrchQuickSearch)
                  || p.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name.Contains(search.SrchQuickSearch) || p.AppraisalGoalSettingDetail.CompanyGoal.Name.Contains(search.SrchQuickSearch)
                  || p.AppraisalGoalSettingDetail.GoalType.Arabic_Name.Contains(search.SrchQuickSearch) || p.AppraisalGoalSettingDetail.GoalType.Name.Contains(search.SrchQuickSearch)
                  ));
            }
            else
            {
                result = result.WhereIf(search.SerchEvaluationCode.HasValue,
                  p => p.AppraisalGoalSettingDetail.EvaluationCode == search.SerchEvaluationCode
                  );
                result = result.WhereIf(search.SerchCompanyGoalCode.HasValue,
                  p => p.AppraisalGoalSettingDetail.CompanyGoalCode == search.SerchCompanyGoalCode);
                result = result.WhereIf(search.SerchGoalTypeCode.HasValue,
                  p => p.AppraisalGoalSettingDetail.GoalTypeCode == search.SerchGoalTypeCode
                  );
            }
            // When the language value is 1, the Arabic evaluation name is used. Otherwise the
            // setting name gets "-" and PYear added to it. Grouping on setting code plus
            // department code and taking First keeps one row per pair, so three objectives for the
            // same setting and department give a single grid row.
            var res =  result.Select(p => new AppraisalEmployeeKPIGridDto
            {
                EvaluationName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.AppraisalGoalSettingDetail.Evaluation.Arabic_Name : p.AppraisalGoalSettingDetail.Evaluation.Name,
                DepartmentCode = p.DepartmentCode,
                AppraisalGoalObjectiveCode = p.AppraisalGoalObjectiveCode,
                AppraisalSettingCode = p.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSettingCode,
                AppraisalSettingName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSetting.Evaluation.Name : p.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSetting.Evaluation.Name + "-" + p.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSetting.PYear,
            })
            .GroupBy(p => new { p.AppraisalSettingCode, p.DepartmentCode })
                .Select(g => g.First());

            return res.ToList();
        }


        /// <summary>
        /// Returns the KPI rows under approved goal objectives created by actionBy for one
        /// department and one appraisal setting. Each row carries the KPI element's names and
        /// descriptions in both languages. The measure tool and objective names are chosen by the
        /// current language, and the row's Target is exposed as TotalTarget.
        /// </summary>
        public List<AppraisalGoalObjectiveKPIListDto> GetAppraisalObjectiveKPI(string departmentCode, int appraisalSettingCode, int actionBy)
          {
            return _unitOfWork.AppraisalGoalObjectiveKPIRepo.GetAllQueryable()
               .Where(x => x.AppraisalGoalObjectiveDetail.AppraisalGoalObjective.Audit.CreatedBy == actionBy)
               .Where(p => p.AppraisalGoalObjectiveDetail.AppraisalGoalObjective.MangerUserApproved == (int)ApproveStatus.Approved)
               .Where(p => p.AppraisalGoalObjectiveDetail.AppraisalGoalObjective.DepartmentCode == departmentCode)
               .Where(p => p.AppraisalGoalObjectiveDetail.AppraisalGoalObjective.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSettingCode == appraisalSettingCode)
               .Select(p => new AppraisalGoalObjectiveKPIListDto
               {
                   AppraisalGoalObjectiveKPICode = p.AppraisalGoalObjectiveKPICode,
                   AppraisalGoalObjectiveDetailCode = p.AppraisalGoalObjectiveDetailCode,
                   KPIElementCode = p.KPIElementCode,
                   Name = p.KPIElement.Name,
                   Arabic_Name = p.KPIElement.Arabic_Name,
                   DescriptionAr = p.KPIElement.DescriptionAr,
                   DescriptionEn = p.KPIElement.DescriptionEn,
                   MeasureToolName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.MeasureTool.Arabic_Name : p.MeasureTool.Name,
                   ObjectiveName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.AppraisalGoalObjectiveDetail.Objective.Arabic_Name : p.AppraisalGoalObjectiveDetail.Objective.Name,
                   TotalTarget = p.Target
               })
            .ToList();
        }
        
        /// <summary>
        /// Counts the KPI period detail rows per sub-evaluation across all periods of the given
        /// appraisal setting. For example, three detail rows with sub-evaluation code 5 give one
        /// DTO with PeriodCount 3.
        /// </summary>
        public List<AppraisalSubEvaluationListDto> GetAllSubEvaluationKpiByAppSettingCode(int appraisalSettingCode)
        {
            // The period rows are loaded into memory before the codes are selected, and the
            // resulting list of codes is passed to the repository lookup.
            var periodCodes = _unitOfWork.AppraisalSettingPeriodRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingCode == appraisalSettingCode)
                .ToList()
                .Select(p => p.AppraisalSettingPeriodCode)
                .ToList();

            // The sub-evaluation name is read from the first row of each group, so all rows in a
            // group are assumed to share the same SubEvaluation navigation.
            return _unitOfWork.AppraisalSettingPeriodRepo.GetKPIPeriodDetailByPeriodCods(periodCodes)
                                    .GroupBy(p => p.SubEvaluationCode)
                                    .Select(group => new AppraisalSubEvaluationListDto
                                    {
                                        SubEvaluationCode = group.Key,
                                        PeriodCount = group.Count(),
                                        SubEvaluationName = (int)HeaderDataProperties.CurrentLanguage == 1 ? group.First().SubEvaluation.Arabic_Name : group.First().SubEvaluation.Name
                                    }).ToList();
        }


        /// <summary>
        /// Builds the employee grid for one setting and sub-evaluation. The steps are: load the
        /// employees, assign up to four period codes to every row, then overlay saved values for
        /// the KPI element and objective detail.
        /// </summary>
        public List<AppraisalEmployeeKPIDto> GetSubEvaluationEmployeeKpi(int appraisalSettingCode, int subEvaluationCode, int kpiElementCode, int objectiveDetailCode)
        {
            var employeeCodes = _unitOfWork.AppraisalSettingEmployeeRepo
                .GetEmployeesCodeBySettingCodeAndSubEvaluation(appraisalSettingCode, subEvaluationCode);

            // With no employees linked to the setting and sub-evaluation, an empty list is
            // returned, and neither the period lookup nor the saved-data lookup runs.
            if (employeeCodes == null || employeeCodes.Count == 0)
            {
                return new List<AppraisalEmployeeKPIDto>();
            }

            // The display name is built as the employee code, then "-", then the name returned by
            // the lookup.
            var result = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCodes, HeaderDataProperties.CurrentLanguage)
                .Select(p => new AppraisalEmployeeKPIDto
                {
                    EmployeeName = p.EmployeeCode + "-" + p.EmployeeName,
                    PositionName = p.PositionName,
                    EmployeeCode = p.EmployeeCode
                }).ToList();

            var periodCodesHasValidSubEvaluationKPI = _unitOfWork.AppraisalSettingPeriodRepo.GetPeriodCodesHaveValidSubEvaluation(subEvaluationCode, appraisalSettingCode);
            // Only the first four valid period codes are kept, because the DTO has four period
            // columns. Six codes leave Period1Code to Period4Code holding the first four. Two
            // codes fill Period1Code and Period2Code and leave the other two untouched.
            var fourPeriodCode = periodCodesHasValidSubEvaluationKPI.Count > 4 ? periodCodesHasValidSubEvaluationKPI.Take(4).ToList() : periodCodesHasValidSubEvaluationKPI;

            for (int i = 0; i < fourPeriodCode.Count; i++)
            {
                // The property name is built from the loop index: i = 0 targets Period1Code and i
                // = 3 targets Period4Code. Reflection sets that property to the same period code
                // on every employee row.
                string periodProperty = $"Period{i + 1}Code";

                result.ForEach(p =>
                {
                    // ForEach runs right away inside the loop, so the lambda reads the current
                    // value of i. If no property has the built name, the null-conditional skips
                    // the call.
                    typeof(AppraisalEmployeeKPIDto).GetProperty(periodProperty)?.SetValue(p, fourPeriodCode[i]);
                });
            }

            // This runs after the period codes are set, because saved rows are matched on each
            // item's PeriodNCode.
            SetSavedSubEvaluationEmployeeKpi(result, appraisalSettingCode, subEvaluationCode, kpiElementCode, objectiveDetailCode);
            return result;
        }

        /// <summary>
        /// Mutates the given DTOs in place. Nothing is returned, and items with no saved rows are
        /// left unchanged.
        /// </summary>
        public void SetSavedSubEvaluationEmployeeKpi(List<AppraisalEmployeeKPIDto> appraisalEmployeeKPIList, int appraisalSettingCode, int subEvaluationCode, int kpiElementCode, int objectiveDetailCode)
        {
            // Saved rows are fetched once for the setting, sub-evaluation, KPI element and
            // objective detail. They are then filtered in memory for each employee and period.
            var savedData = _unitOfWork.AppraisalEmployeeKPIRepo.GetSavedAppraisalEmployeeKPIs(appraisalSettingCode, subEvaluationCode, kpiElementCode, objectiveDetailCode);
            foreach (var item in appraisalEmployeeKPIList)
            {
                // For each of the four period slots, the first saved row whose employee and period
                // code match copies its maximum, minimum and target into that slot.
                if (savedData.Any(p => p.EmployeeCode == item.EmployeeCode))
                {
                    var singlePeriodData1 = savedData.Where(p => p.EmployeeCode == item.EmployeeCode && p.periodCode == item.Period1Code).FirstOrDefault();
                    if (singlePeriodData1 != null)
                    {
                        item.Period1Maximum =singlePeriodData1.Maximum ;
                        item.Period1Minimum =singlePeriodData1.Minimum ;
                        item.Period1Target =singlePeriodData1.Target ;
                        item.Period1Minimum =singlePeriodData1.Minimum ;
                        // Weight is a single value per item, so when several periods match, the
                        // last matching period's weight is kept. Any match also marks the item as
                        // selected.
                        item.Weight = singlePeriodData1.Weight;
                        item.IsSelected = true;

                    }
                    var singlePeriodData2 = savedData.Where(p => p.EmployeeCode == item.EmployeeCode && p.periodCode == item.Period2Code).FirstOrDefault();
                    if (singlePeriodData2 != null)
                    {
                        item.Period2Maximum =singlePeriodData2.Maximum ;
                        item.Period2Minimum =singlePeriodData2.Minimum ;
                        item.Period2Target =singlePeriodData2.Target ;
                        item.Period2Minimum =singlePeriodData2.Minimum ;
                        item.Weight = singlePeriodData2.Weight;
                        item.IsSelected = true;
                    }
                    var singlePeriodData3 = savedData.Where(p => p.EmployeeCode == item.EmployeeCode && p.periodCode == item.Period3Code).FirstOrDefault(); if (singlePeriodData3 != null)
                    {
                        item.Period3Maximum =singlePeriodData3.Maximum ;
                        item.Period3Minimum =singlePeriodData3.Minimum ;
                        item.Period3Target =singlePeriodData3.Target ;
                        item.Period3Minimum =singlePeriodData3.Minimum ;
                        item.Weight = singlePeriodData3.Weight;
                        item.IsSelected = true;
                    }
                    var singlePeriodData4 = savedData.Where(p => p.EmployeeCode == item.EmployeeCode && p.periodCode == item.Period4Code).FirstOrDefault();
                    if (singlePeriodData4 != null)
                    {
                        item.Period4Maximum =singlePeriodData4.Maximum ;
                        item.Period4Minimum =singlePeriodData4.Minimum ;
                        item.Period4Target =singlePeriodData4.Target ;
                        item.Period4Minimum =singlePeriodData4.Minimum ;
                        item.Weight = singlePeriodData4.Weight;
                        item.IsSelected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Loads one goal objective by its code and returns its evaluation, company goal and goal
        /// type names in the current language. The navigation properties are read straight from the
        /// loaded entity.
        /// </summary>
        public AppraisalEmployeeKPIViewDataDto GetAppraisalEmployeeKPIViewData(int appraisalGoalObjectiveCode)
        {
            var appraisalGoalObjective = _unitOfWork.AppraisalGoalObjectiveRepo.GetById(appraisalGoalObjectiveCode);
            return new AppraisalEmployeeKPIViewDataDto
            {
                EvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? appraisalGoalObjective.AppraisalGoalSettingDetail.Evaluation.Arabic_Name : appraisalGoalObjective.AppraisalGoalSettingDetail.Evaluation.Name,
                CompanyGoalName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? appraisalGoalObjective.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name : appraisalGoalObjective.AppraisalGoalSettingDetail.CompanyGoal.Name,
                GoalTypeName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? appraisalGoalObjective.AppraisalGoalSettingDetail.GoalType.Arabic_Name : appraisalGoalObjective.AppraisalGoalSettingDetail.GoalType.Name
            };
        }

        /// <summary>
        /// The order matters here. Validation throws before anything changes. Earlier rows for the
        /// same setting, KPI element and objective detail are then removed and committed on their
        /// own. Only after that are the new period trees added and committed.
        /// </summary>
        public void SaveAppraisalEmployeeKPI(AppraisalEmployeeKPIMasterAddDto appraisalEmployeeKPI)
        {
            _unitOfWork.LogData = LogData;
            CheckValidation(appraisalEmployeeKPI);
            CheckAndRemoveAnyExistSavedData(appraisalEmployeeKPI.AppraisalSettingCode, appraisalEmployeeKPI.KPIElementCode, appraisalEmployeeKPI.AppraisalGoalObjectiveDetailCode);
            var periods = PrepareAppraisalEmployeeperiodAddList(appraisalEmployeeKPI);
            // This replaces the Audit that PrepareAppraisalEmployeeperiodAddList mapped. It builds
            // creation-only audit data from CreatedBy and CreationDate, using default values when
            // either is null.
            periods.ForEach(p => p.Audit = CreateModify.CreateFactory(appraisalEmployeeKPI.Audit.CreatedBy.GetValueOrDefault(), appraisalEmployeeKPI.Audit.CreationDate.GetValueOrDefault(), CreateModify.FillOptions.CreationProperties));
            _unitOfWork.AppraisalEmployeeperiodRepo.AddRange(periods);
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Throws CustomException unless the sum of every employee's four period targets equals the
        /// Target of the matching objective KPI. Example: employee A has targets 10 and 20 and
        /// employee B has 30, for a sum of 60, which passes only if the KPI target is 60. Missing
        /// period targets count as 0.
        /// </summary>
        public void CheckValidation(AppraisalEmployeeKPIMasterAddDto appraisalEmployeeKPI)
        {
            // If no KPI row matches all three codes, FirstOrDefault yields the default value of
            // Target, and the sums are compared against that.
            var kpiTotalTarget = _unitOfWork.AppraisalGoalObjectiveKPIRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjectiveDetailCode == appraisalEmployeeKPI.AppraisalGoalObjectiveDetailCode)
                .Where(p => p.KPIElementCode == appraisalEmployeeKPI.KPIElementCode)
                .Where(p => p.AppraisalGoalObjectiveKPICode == appraisalEmployeeKPI.AppraisalGoalObjectiveKPICode)
                .Select(p => p.Target)
                .FirstOrDefault();
            var employeesSumTarget = appraisalEmployeeKPI.AppraisalEmployeeKPIList.Sum(item => (item.Period1Target ?? 0) + (item.Period2Target ?? 0) + (item.Period3Target ?? 0) + (item.Period4Target ?? 0));
            if (employeesSumTarget != kpiTotalTarget)
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgSumPeriodTargetMustEqualKpiTotalTarget);
            }
        }

        /// <summary>
        /// Builds at most four AppraisalEmployeeperiod entities, one per period column. A period is
        /// added only when some employee has a code for it and at least one employee has a target
        /// for it.
        /// </summary>
        private List<AppraisalEmployeeperiod> PrepareAppraisalEmployeeperiodAddList(AppraisalEmployeeKPIMasterAddDto appraisalEmployeeKPI)
        {
            List<AppraisalEmployeeKPIAddDto> appraisalEmployeeKPIList = appraisalEmployeeKPI.AppraisalEmployeeKPIList.ToList();
            var listAppraisalPeriods = new List<AppraisalEmployeeperiod>();


            // Only employees with a Period1Target go into this period. An employee without one
            // gets no sub-evaluation row for period 1.
            if (appraisalEmployeeKPIList.Any(p => p.Period1Code.HasValue))
            {
                var period1EmployeeKPI = appraisalEmployeeKPIList.Where(p => p.Period1Target.HasValue).ToList();
                if (period1EmployeeKPI != null && period1EmployeeKPI.Count > 0)
                {
                    // The period code comes from the first employee that carries one. Periods 2 to
                    // 4 look for it among the employees that have targets instead.
                    var p1 = SetAddAppraisalPeriodObject(appraisalEmployeeKPIList.FirstOrDefault(p => p.Period1Code.HasValue).Period1Code.Value, appraisalEmployeeKPI, period1EmployeeKPI, 1);
                    listAppraisalPeriods.Add(p1);
                }

            }

            if (appraisalEmployeeKPIList.Any(p => p.Period2Code.HasValue))
            {
                var period2EmployeeKPI = appraisalEmployeeKPIList.Where(p => p.Period2Target.HasValue).ToList();
                if (period2EmployeeKPI != null && period2EmployeeKPI.Count > 0)
                {
                    var p2 = SetAddAppraisalPeriodObject(period2EmployeeKPI.FirstOrDefault(p => p.Period2Code.HasValue).Period2Code.Value, appraisalEmployeeKPI, period2EmployeeKPI, 2);
                    listAppraisalPeriods.Add(p2);
                }

            }

            if (appraisalEmployeeKPIList.Any(p => p.Period3Code.HasValue))
            {
                var period3EmployeeKPI = appraisalEmployeeKPIList.Where(p => p.Period3Target.HasValue).ToList();
                if (period3EmployeeKPI != null && period3EmployeeKPI.Count > 0)
                {
                    var p3 = SetAddAppraisalPeriodObject(period3EmployeeKPI.FirstOrDefault(p => p.Period3Code.HasValue).Period3Code.Value, appraisalEmployeeKPI, period3EmployeeKPI, 3);
                    listAppraisalPeriods.Add(p3);
                }

            }

            if (appraisalEmployeeKPIList.Any(p => p.Period4Code.HasValue))
            {
                var period4EmployeeKPI = appraisalEmployeeKPIList.Where(p => p.Period4Target.HasValue).ToList();
                if (period4EmployeeKPI != null && period4EmployeeKPI.Count > 0)
                {
                    var p4 = SetAddAppraisalPeriodObject(period4EmployeeKPI.FirstOrDefault(p => p.Period4Code.HasValue).Period4Code.Value, appraisalEmployeeKPI, period4EmployeeKPI, 4);
                    listAppraisalPeriods.Add(p4);
                }

            }

            // Maps the master DTO's audit onto each period. The caller then overwrites it.
            listAppraisalPeriods.ForEach(p => p.Audit = _mapper.Map<CreateModify>(appraisalEmployeeKPI.Audit));
            return listAppraisalPeriods;
        }

        /// <summary>
        /// Creates one period entity holding one sub-evaluation per given employee. Each
        /// sub-evaluation holds exactly one KPI row with the department code taken from the master
        /// DTO.
        /// </summary>
        private static AppraisalEmployeeperiod SetAddAppraisalPeriodObject(int appraisalperiodCode, AppraisalEmployeeKPIMasterAddDto appraisalEmployeeKPI, List<AppraisalEmployeeKPIAddDto> appraisalEmployeeKPIList, int periodNum)
        {
            var appraisalPeriod = new AppraisalEmployeeperiod
            {
                AppraisalSettingCode = appraisalEmployeeKPI.AppraisalSettingCode,
                AppraisalperiodCode = appraisalperiodCode,
                AppraisalEmployeeSubEvaluations = new List<AppraisalEmployeeSubEvaluation>(),
            };

            var employeesPeriodKPI = new List<AppraisalEmployeeSubEvaluation>();
            foreach (var emp in appraisalEmployeeKPIList)
            {
                var subEvaluation = new AppraisalEmployeeSubEvaluation
                {
                    SubEvaluationCode = emp.SubEvaluationCode,
                    EmployeeCode = emp.EmployeeCode,
                    DepartmentCode = appraisalEmployeeKPI.DepartmentCode,
                    AppraisalEmployeeKPIs = new List<AppraisalEmployeeKPI>()
                };

                // periodNum selects which period's target, maximum and minimum are copied. Missing
                // values become their defaults, and a periodNum outside 1 to 4 gives 0. The
                // employee's single Weight is repeated in every period.
                subEvaluation.AppraisalEmployeeKPIs.Add(new AppraisalEmployeeKPI
                {
                    AppraisalGoalObjectiveDetailCode = appraisalEmployeeKPI.AppraisalGoalObjectiveDetailCode,
                    KPIElementCode = appraisalEmployeeKPI.KPIElementCode,
                    Weight = emp.Weight,
                    Target = periodNum == 1 ? emp.Period1Target.GetValueOrDefault() : periodNum == 2 ? emp.Period2Target.GetValueOrDefault() : periodNum == 3 ? emp.Period3Target.GetValueOrDefault() : periodNum == 4 ? emp.Period4Target.GetValueOrDefault() : 0f,
                    Maximum = periodNum == 1 ? emp.Period1Maximum.GetValueOrDefault() : periodNum == 2 ? emp.Period2Maximum.GetValueOrDefault() : periodNum == 3 ? emp.Period3Maximum.GetValueOrDefault() : periodNum == 4 ? emp.Period4Maximum.GetValueOrDefault() : 0f,
                    Minimum = periodNum == 1 ? emp.Period1Minimum.GetValueOrDefault() : periodNum == 2 ? emp.Period2Minimum.GetValueOrDefault() : periodNum == 3 ? emp.Period3Minimum.GetValueOrDefault() : periodNum == 4 ? emp.Period4Minimum.GetValueOrDefault() : 0f,
                });

                employeesPeriodKPI.Add(subEvaluation);
            }

            appraisalPeriod.AppraisalEmployeeSubEvaluations = employeesPeriodKPI;

            return appraisalPeriod;
        }

        /// <summary>
        /// Removes existing period data for the setting, KPI element and objective detail, but only
        /// when the repository reports saved data. The removal is committed right away, separately
        /// from the later insert.
        /// </summary>
        public void CheckAndRemoveAnyExistSavedData(int appraisalSettingCode, int kPIElementCode, int appraisalGoalObjectiveDetailCode)
        {
            if (_unitOfWork.AppraisalEmployeeKPIRepo.CheckExistSavedAnyData(appraisalSettingCode, kPIElementCode, appraisalGoalObjectiveDetailCode))
            {
                _unitOfWork.AppraisalEmployeeperiodRepo.RemoveAddDataByAPPSettingCodeForKPI(appraisalSettingCode, kPIElementCode, appraisalGoalObjectiveDetailCode);
                _unitOfWork.Commit();
            }
        }
        /// <summary>
        /// Returns one row per saved employee KPI for the setting. Each row includes the total
        /// weight of all KPIs in the same employee sub-evaluation.
        /// </summary>
        public List<AppraisalEmployeeSubVerifyKPIWeightDto> GetEmployeeVerifyKPIWeight(int appraisalSettingCode)
        {
            // KPIElement is included explicitly before ToList, because its names and descriptions
            // are read after the query has run.
            var employeeKpis = _unitOfWork.AppraisalEmployeeKPIRepo.GetAllQueryable()
                                   .Include(p => p.KPIElement)
                                    .Where(p => p.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
                                    .ToList();
            // Employee codes are collected from every KPI row, so the same code can appear more
            // than once in the lookup.
            var employeeCodes = employeeKpis.Select(p => p.AppraisalEmployeeSubEvaluation.EmployeeCode).ToList();
            var subEvaluationEmployeesInfo = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employeeCodes, HeaderDataProperties.CurrentLanguage);

            // TotalWeight is repeated on every row of a group. Weights of 30 and 70 under one
            // sub-evaluation give both rows a TotalWeight of 100.
            return employeeKpis
                .GroupBy(p => p.AppraisalEmployeeSubEvaluationCode)
                .SelectMany(group => group.Select(p => new AppraisalEmployeeSubVerifyKPIWeightDto
                {
                    EmployeeCode = p.AppraisalEmployeeSubEvaluation.EmployeeCode,
                    EmployeeName = subEvaluationEmployeesInfo.Where(x => x.EmployeeCode == p.AppraisalEmployeeSubEvaluation.EmployeeCode).FirstOrDefault().EmployeeName,
                    PositionName =subEvaluationEmployeesInfo.Where(x => x.EmployeeCode == p.AppraisalEmployeeSubEvaluation.EmployeeCode).FirstOrDefault().PositionName,
                    AppraisalEmployeeKPICode = p.AppraisalEmployeeKPICode,
                    AppraisalEmployeeSubEvaluationCode = p.AppraisalEmployeeSubEvaluationCode,
                    SubEvaluationName = (int)HeaderDataProperties.CurrentLanguage == (int)Languages.Arabic ?
                    p.AppraisalEmployeeSubEvaluation.SubEvaluation.Arabic_Name : p.AppraisalEmployeeSubEvaluation.SubEvaluation.Name,
                    KPIElementName = (int)HeaderDataProperties.CurrentLanguage == (int)Languages.Arabic ?
                    p.KPIElement.Arabic_Name : p.KPIElement.Name,
                    KPIElementDescription = (int)HeaderDataProperties.CurrentLanguage == (int)Languages.Arabic ? p.KPIElement.DescriptionAr : p.KPIElement.DescriptionEn,
                    Weight = p.Weight,
                    TotalWeight = group.Sum(x => x.Weight)
                }))
                .ToList();
            
        }

        /// <summary>
        /// Accepts new KPI weights only when each employee's weights add up to exactly 100. For
        /// example, 40 and 60 pass, but 40 and 50 throw before anything is updated.
        /// </summary>
        public void SaveVerifyKPIWeight(VerifyKPIWeightMasterAddDto verifyKPIWeightMaster)
        {
            var employeesTotalWeight = verifyKPIWeightMaster.VerifyKPIWeight
                 .GroupBy(kpi => kpi.EmployeeCode)
                 .Select(group => new
                 {
                     EmployeeCode = group.Key,
                     TotalWeight = group.Sum(kpi => kpi.Weight)
                 }).ToList();

            if (employeesTotalWeight.Any(p => p.TotalWeight != 100))
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgEmployeeTotalKpisWeightMustBe100);
            }

            // Each weight is updated by its KPI code. The department's sub-evaluation status is
            // then set to the status sent in the request. A single Commit at the end covers both
            // steps.
            foreach (var item in verifyKPIWeightMaster.VerifyKPIWeight)
            {
                _unitOfWork.AppraisalEmployeeKPIRepo.UpdateKPIWeight(item.AppraisalEmployeeKPICode, item.Weight);
            }

            UpdateAppraisalEmployeeSubEvaluationStatus(verifyKPIWeightMaster.DepartmentCode, verifyKPIWeightMaster.AppraisalSettingCode, verifyKPIWeightMaster.Status);

            _unitOfWork.Commit();
        }

        /// <summary>
        /// Moves every sub-evaluation of the department and setting to Submit status, but only if
        /// at least one of them is in Verify status. Otherwise it throws CustomException.
        /// </summary>
        public void SubmitEmployeeKPI(string departmentCode, int appraisalSettingCode)
        {
            // The name says count, but this is a deferred query, not a number. Any() runs it as an
            // existence check.
            var appraisalEmployeeSubEvaluationCount = _unitOfWork.AppraisalEmployeeSubEvaluationRepo.GetAllQueryable()
                .Where(p => p.DepartmentCode == departmentCode).Where(p => p.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode);
                 
            if (appraisalEmployeeSubEvaluationCount.Any(p => p.Status == (int)AppraisalEmployeeKPIStatus.Verify))
            {
                UpdateAppraisalEmployeeSubEvaluationStatus(departmentCode, appraisalSettingCode, (int)AppraisalEmployeeKPIStatus.Submit);
            }
            else
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgCantSubmitAppraisalEmployeeKPI);
            }
        }

        /// <summary>
        /// Selects the codes of all sub-evaluations for the department whose period belongs to the
        /// setting. Then one repository call sets the given status on all of them.
        /// </summary>
        private void UpdateAppraisalEmployeeSubEvaluationStatus(string departmentCode, int appraisalSettingCode, byte status)
        {
            var appraisalEmployeeSubEvaluationCodes = _unitOfWork.AppraisalEmployeeSubEvaluationRepo.GetAllQueryable()
              .Where(p => p.DepartmentCode == departmentCode).Where(p => p.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
              .Select(p => p.AppraisalEmployeeSubEvaluationCode).ToList();

            _unitOfWork.AppraisalEmployeeSubEvaluationRepo.UpdateStatus(appraisalEmployeeSubEvaluationCodes, status);
        }
    }
}
