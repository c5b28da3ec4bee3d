/*
 * Saves a department's evaluation setup and pushes it down to every matching employee evaluation.
 * The setup is a list of appraisal categories with percentages, keyed by evaluation type, period,
 * department, section and an optional position. After Save's own commit succeeds,
 * UpdateEmployeeEvaluationDepartment rewrites target percentages on employee category rows through
 * Edit, with no commit of its own. RecalculateCategoryPercentage then reloads the matching
 * employee evaluations and calls UpdateEmployeeEvaluationStatus for each one. That call recomputes
 * category actual percentages and the employee's overall percentage and commits once per employee.
 * All reads and writes go through the one injected unit of work, and GetById and
 * GetDepartmentEvaluationType only read setups and map them to DTOs.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS;
using Models.PMS.Appraisal;
using SharedKernel.PMS;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedKernel.Global.Helper;

namespace BLL.PMS.AppServices.Appraisal
{
    /// <summary>
    /// Application service for department evaluation setups, also exposing LogData through the
    /// ILogData interface it implements.
    /// </summary>
    public class DepartmentEvaluationAppService : _IAppServices.Appraisal.IDepartmentEvaluationAppService, _IAppServices.ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }
        public DepartmentEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /* Department Evaluation */
        public DepartmentEvaluationDto GetById(int id)
        {
            var departmentEvaluation = _unitOfWork.DepartmentEvaluationRepo.GetById(id);
            return _mapper.Map<DepartmentEvaluation, DepartmentEvaluationDto>(departmentEvaluation);
        }

        /// <summary>
        /// An id of 0 adds the mapped entity and any other value edits it. The return value is the
        /// result of this first commit only, not of the per-employee commits run afterwards.
        /// </summary>
        public int Save(DepartmentEvaluationDto model, string country, int actionBy, int id = 0)
        {
            var entity = _mapper.Map<DepartmentEvaluationDto, DepartmentEvaluation>(model);

            if (id == 0)
            {
                _unitOfWork.DepartmentEvaluationRepo.Add(entity);
            }
            else
            {
                _unitOfWork.DepartmentEvaluationRepo.Edit(entity);
            }

            var result = _unitOfWork.Commit();
            // For Output Return
            model.DepartmentEvaluationCode = entity.DepartmentEvaluationCode;

            // The cascade to employee rows runs only when the commit reports a positive result.
            // Category targets are realigned first, so the recalculation that follows works from
            // the new targets.
            if (result > 0)
            {
                // Updated All Employees Categories this added Or removed
                UpdateEmployeeEvaluationDepartment(model, country, actionBy);
                RecalculateCategoryPercentage(model, country,actionBy);
            }

            return result;
        }
        /// <summary>
        /// Aligns the target percentage of each employee evaluation category row with the setup
        /// just saved. It stamps each changed row with the acting user and the client-local time.
        /// Rows are passed to Edit only; the commits made later in UpdateEmployeeEvaluationStatus
        /// come after these edits.
        /// </summary>
        private void UpdateEmployeeEvaluationDepartment(DepartmentEvaluationDto departmentEvaluation,string country, int actionBy)
        {
            List<int> employeeCodes = new List<int>();

            // With a position code, the employee filter is the codes of employees holding that
            // position in the given country. Without one, an empty list is passed on to the
            // repository.
            if (!string.IsNullOrEmpty(departmentEvaluation.PositionCode))
            {
                var PositionCodes = new List<string>();
                PositionCodes.Add(departmentEvaluation.PositionCode);
                employeeCodes = _unitOfWork.EmployeeRepo.GetEmployeesByPositions(PositionCodes, country).Select(p => p.EmployeeCode).ToList();
            }

            var employeeEvaluationCategoryList = _unitOfWork.EmployeeEvaluationRepo.GetEvaluationCategoryList(departmentEvaluation.EvaluationTypeCode,
                departmentEvaluation.EvaluationPeriodCode, departmentEvaluation.DepartmentCode, departmentEvaluation.SectionCode, employeeCodes);

            if (employeeEvaluationCategoryList.Count > 0)
            {
                var currentDateTime = HelperMethods.GetClientDateTime(DateTime.UtcNow);
                // Example: if the setup lists categories 1 and 2 and an employee has rows for 1, 2
                // and 3, the row for category 3 gets a target of 0 rather than being deleted.
                var appraisalCategoryCodes = departmentEvaluation.DepartmentEvaluationCategories.Select(x => x.AppraisalCategoryCode).ToList();
                var removedEmployeesCategories = employeeEvaluationCategoryList.Where(p => !appraisalCategoryCodes.Contains(p.AppraisalCategoryCode)).ToList();
                if (removedEmployeesCategories.Count > 0)
                {
                    removedEmployeesCategories.ForEach(x => x.TargetPercentage = 0);
                    removedEmployeesCategories.ForEach(x => x.ModifiedBy = actionBy);
                    removedEmployeesCategories.ForEach(x => x.ModificationDate = currentDateTime);
                    // For Update
                    removedEmployeesCategories.ForEach(x => _unitOfWork.EmployeeEvaluationCategoryRepo.Edit(x));
                }
                foreach (var departmentCategories in departmentEvaluation.DepartmentEvaluationCategories)
                {
                    var employeesCategory = employeeEvaluationCategoryList.Where(p => p.AppraisalCategoryCode == departmentCategories.AppraisalCategoryCode).ToList();
                    // Only the first row of each category is compared with the setup percentage.
                    // Example: with rows at 40 and 30 and a setup of 40, the first row matches and
                    // neither row is touched; with a setup of 50, both rows become 50.
                    if (employeesCategory.Count > 0 && employeesCategory[0].TargetPercentage != departmentCategories.Percentage)
                    {
                        employeesCategory.ForEach(x => x.TargetPercentage = departmentCategories.Percentage);
                        employeesCategory.ForEach(x => x.ModifiedBy = actionBy);
                        employeesCategory.ForEach(x => x.ModificationDate = currentDateTime);
                        employeesCategory.ForEach(x => _unitOfWork.EmployeeEvaluationCategoryRepo.Edit(x));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the percentage of every employee evaluation in the same scope that
        /// UpdateEmployeeEvaluationDepartment used, using the same position-based employee filter.
        /// </summary>
        private void RecalculateCategoryPercentage(DepartmentEvaluationDto departmentEvaluation, string country, int actionBy)
        {
            var currentDateTime = HelperMethods.GetClientDateTime(DateTime.UtcNow);
            List<int> employeeCodes = new List<int>();
            if (!string.IsNullOrEmpty(departmentEvaluation.PositionCode))
            {
                var PositionCodes = new List<string>();
                PositionCodes.Add(departmentEvaluation.PositionCode);
                employeeCodes = _unitOfWork.EmployeeRepo.GetEmployeesByPositions(PositionCodes, country).Select(p => p.EmployeeCode).ToList();
            }
            var employeeEvaluationList = _unitOfWork.EmployeeEvaluationCategoryRepo.GetEmployeeEvaluationList(departmentEvaluation.EvaluationTypeCode,
                departmentEvaluation.EvaluationPeriodCode, departmentEvaluation.DepartmentCode, departmentEvaluation.SectionCode, employeeCodes);
            var employees = _mapper.Map<List<EmployeeEvaluation>, List<EmployeeEvaluationDto>>(employeeEvaluationList);
            // The calculation-mode flag is read once from the config parameters and shared by all
            // employees in this run. A null value converts to false, which selects the plain
            // target/actual ratio paths.
            var calcByWeightElement = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.APPrCalcEvaluationByWeightElements));
            foreach (var employee in employees)
            {
                // These stamps are carried down to the category rows edited in
                // UpdateEmployeeEvaluationCategory and to the evaluation itself. Both the
                // Gregorian time and its Hijri form are stored.
                employee.ModifiedBy = actionBy;
                employee.ModificationDate = currentDateTime;
                employee.ModificationDateHijri = SharedKernel.Global.Helper.DateUtilities.ConvertDateToHijri(currentDateTime);
                UpdateEmployeeEvaluationStatus(employee, calcByWeightElement);
            }
        }

        /// <summary>
        /// Recomputes one employee's overall percentage and overwrites model.Percentage with it. It
        /// then maps the DTO back to an entity, edits it and commits, so each employee costs one
        /// commit. A null evaluation code is passed on as 0.
        /// </summary>
        public int UpdateEmployeeEvaluationStatus(EmployeeEvaluationDto model, bool calcByWeightElement)
        {
            UpdateEmployeeEvaluationCategory(model.EmployeeEvaluationCode ?? 0, model.ModifiedBy, model.ModificationDate, model.ModificationDateHijri, out var empPercentage, calcByWeightElement);
            model.Percentage = empPercentage;
            var entity = _mapper.Map<EmployeeEvaluationDto, EmployeeEvaluation>(model);
            _unitOfWork.EmployeeEvaluationRepo.Edit(entity);
            var result = _unitOfWork.Commit();
            // For Output Return
            model.EmployeeEvaluationCode = entity.EmployeeEvaluationCode;
           
            return result;
        }
        /// <summary>
        /// employeePercentage is the sum of counted category actuals times 100, divided by the sum
        /// of their targets. Example: categories with targets 60 and 40 and actuals 45 and 20 give
        /// 65 * 100 / 100 = 65. If only the 60 category is counted, with actual 30, the result is
        /// 30 * 100 / 60 = 50.
        /// </summary>
        private void UpdateEmployeeEvaluationCategory(int employeeEvaluationCode, int? currentUser, DateTime? modificationDate, string? modificationDateHijri, out double employeePercentage, bool calcByWeightElement)
        {
            employeePercentage = 0;
            var employeeEvaluationCategoryList = _unitOfWork.EmployeeEvaluationCategoryRepo.GetAll().Where(p => p.EmployeeEvaluationCode == employeeEvaluationCode).AsQueryable();
            
            var empTotalCategoryPercentage = 0d;
            var empTotalActualCategoryPercentage = 0d;
            foreach (var employeeEvaluationCategory in employeeEvaluationCategoryList)
            {
                // A calculated category that already has a positive ActualPercentage is kept as
                // stored and is not recalculated. Its actual counts toward the total only when its
                // target is above 0.
                if (employeeEvaluationCategory.AppraisalCategories.IsCalculated && employeeEvaluationCategory.ActualPercentage > 0)
                {
                    empTotalCategoryPercentage += employeeEvaluationCategory.TargetPercentage;
                    empTotalActualCategoryPercentage += employeeEvaluationCategory.TargetPercentage > 0 ? (employeeEvaluationCategory.ActualPercentage ?? 0) : 0;
                    continue;
                }
                // A calculated category with calculation method code 3 also keeps its stored
                // actual, here even when that actual is 0 or null. Its target is counted in full.
                if (employeeEvaluationCategory.AppraisalCategories.IsCalculated && (employeeEvaluationCategory.AppraisalCategories.CalculationMethodCode ?? 0) == 3)
                {
                    empTotalCategoryPercentage += employeeEvaluationCategory.TargetPercentage;
                    empTotalActualCategoryPercentage += employeeEvaluationCategory.ActualPercentage ?? 0;
                    continue;
                }
                var categoryWeightKpi = employeeEvaluationCategory.CategoryWeightKpi;
                var categoryWeightCompetency = employeeEvaluationCategory.CategoryWeightCompetency;
                double categoryItemsPercentage = 0;
                // When either split weight is positive, the category score is a KPI part (element
                // type 1) plus a competency part (element type 2). Each part is scaled by its own
                // weight.
                if ((categoryWeightKpi ?? 0) > 0 || (categoryWeightCompetency ?? 0) > 0)
                {
                    double categoryItemsKpiPercentage = 0;
                    var employeeEvaluationItems = employeeEvaluationCategory.EmployeeEvaluationItems;
                    var employeeEvaluationItemCodes = employeeEvaluationItems.Select(p => p.EmployeeEvaluationItemCode).ToList();
                    // A category with no items leaves categoryItemsPercentage at 0. The check at
                    // the end of the loop then skips it, so it adds nothing to either total.
                    if (employeeEvaluationItemCodes.Count > 0)
                    {
                        // KPI Section Calculate
                        double actualKPITotal = 0;
                        double targetKPITotal = 0;

                        #region Calc By Weight Element
                        // Weighted path, taken only when the config flag is on and at least one
                        // item carries an ElementWeight. Each KPI element scores the average
                        // actual across evaluators, times the element weight, divided by the
                        // element target. Example: two evaluators give actuals 8 and 6, the target
                        // is 10 and the weight is 50, so the score is (14 / 2) * 50 / 10 = 35.
                        if (calcByWeightElement && employeeEvaluationCategory.EmployeeEvaluationItems.Any(x => x.ElementWeight != null))
                        {
                            var appraisalElementCodes = employeeEvaluationCategory.EmployeeEvaluationItems.Select(x => x.AppraisalElementCode).Distinct().ToList();
                            var kpiElementsCodes =  _unitOfWork.AppraisalElementRepo.GetAll().Where(p =>
                            appraisalElementCodes.Contains(p.AppraisalElementCode) && p.ElementTypeCode == 1).Select(p => p.AppraisalElementCode);
                            // The evaluator count is taken over all items in the category, not per
                            // element. An element rated by fewer evaluators is still divided by
                            // the full count.
                            var evaluatedByCount = employeeEvaluationCategory.EmployeeEvaluationItems.Select(x => x.EvaluatedByEmpCode).Distinct().Count();
                            kpiElementsCodes.ToList().ForEach(code => {
                                var actualKpi = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x=>x.ActualValue).Sum();
                                var targetKpi = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.TargetValue).FirstOrDefault();
                                var weightKpi = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.ElementWeight).FirstOrDefault();
                                var EmployeeActualPerc = actualKpi / evaluatedByCount;
                                if(weightKpi == null)
                                {
                                    // The fallback weight divides 100 among all distinct elements
                                    // of the category, competency ones included. This is integer
                                    // division, so 3 elements give 33 each.
                                    weightKpi = (100 / appraisalElementCodes.Count);
                                }

                                double? percentage = (EmployeeActualPerc * weightKpi) / targetKpi;
                                categoryItemsKpiPercentage += (double)percentage;
                            });
                            // NaN, for example 0 divided by 0, is reset to 0 so the category is
                            // treated as having no score.
                            if (double.IsNaN(categoryItemsKpiPercentage))
                            {
                                categoryItemsKpiPercentage = 0;
                            }
                        }
                        #endregion
                        else
                        {
                            // Non-weighted path: the actual and target values of all KPI items are
                            // summed through item-repository queries and turned into a single
                            // ratio. Example: actual 45 against target 50 gives 90.
                            var actualKpis = _unitOfWork.EmployeeEvaluationItemRepo.GetAll().Where(p => employeeEvaluationItemCodes.Contains(p.EmployeeEvaluationItemCode) && p.AppraisalElement.ElementTypeCode == 1).Select(p => p.ActualValue);
                            if (actualKpis.Any())
                            {
                                actualKPITotal = actualKpis.Sum();
                            }
                            var targetKpis = _unitOfWork.EmployeeEvaluationItemRepo.GetAll().Where(p => employeeEvaluationItemCodes.Contains(p.EmployeeEvaluationItemCode) && p.AppraisalElement.ElementTypeCode == 1).Select(p => p.TargetValue);
                            if (targetKpis.Any())
                            {
                                targetKPITotal = targetKpis.Sum();
                            }
                            categoryItemsKpiPercentage = ((double)actualKPITotal) * 100 / targetKPITotal;
                            if (double.IsNaN(categoryItemsKpiPercentage))
                            {
                                categoryItemsKpiPercentage = 0;
                            }
                        }
                        // The KPI ratio is scaled by the KPI weight. Example: 90 with a KPI weight
                        // of 40 gives 36.
                        var categoryKpiPercentage = (double)(categoryItemsKpiPercentage * (categoryWeightKpi ?? 0)) / 100;

                        // Competency Section Calculate
                        double categoryItemsCompetencyPercentage = 0;
                        #region Calc By Weight Element
                        // Same weighted calculation as the KPI part, restricted to competency
                        // elements (type 2), again with the evaluator count and fallback weight
                        // taken across the whole category.
                        if (calcByWeightElement && employeeEvaluationCategory.EmployeeEvaluationItems.Any(x => x.ElementWeight != null))
                        {
                            var appraisalElementCodes = employeeEvaluationCategory.EmployeeEvaluationItems.Select(x => x.AppraisalElementCode).Distinct().ToList();
                            var evaluatedByCount = employeeEvaluationCategory.EmployeeEvaluationItems.Select(x => x.EvaluatedByEmpCode).Distinct().Count();
                            var competencyElementsCodes = _unitOfWork.AppraisalElementRepo.GetAll().Where(p => appraisalElementCodes.Contains(p.AppraisalElementCode) && p.ElementTypeCode == 2).Select(p => p.AppraisalElementCode).ToList();
                            competencyElementsCodes.ForEach(code =>
                            {
                                var actualCompetency = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.ActualValue).Sum();
                                var targetCompetency = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.TargetValue).FirstOrDefault();
                                var weightCompetency = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.ElementWeight).FirstOrDefault();
                                var EmployeeActualPerc = actualCompetency/ evaluatedByCount;
                                if (weightCompetency == null)
                                {
                                    weightCompetency = (100 / appraisalElementCodes.Count);
                                }
                                double? percentage = (EmployeeActualPerc * weightCompetency) / targetCompetency;
                                categoryItemsCompetencyPercentage += (double)percentage;

                            });
                            if (double.IsNaN(categoryItemsCompetencyPercentage))
                            {
                                categoryItemsCompetencyPercentage = 0;
                            }
                        }
                        #endregion
                        else
                        {
                            double actualCompetancyTotal = 0;
                            double targetCompetancyTotal = 0;
                            var actualCompetancys = _unitOfWork.EmployeeEvaluationItemRepo.GetAll().Where(p => employeeEvaluationItemCodes.Contains(p.EmployeeEvaluationItemCode) && p.AppraisalElement.ElementTypeCode == 2).Select(p => p.ActualValue);
                            if (actualCompetancys.Any())
                            {
                                actualCompetancyTotal = actualCompetancys.Sum();
                            }
                            var targetCompetancys = _unitOfWork.EmployeeEvaluationItemRepo.GetAll().Where(p => employeeEvaluationItemCodes.Contains(p.EmployeeEvaluationItemCode) && p.AppraisalElement.ElementTypeCode == 2).Select(p => p.TargetValue);
                            if (targetCompetancys.Any())
                            {
                                targetCompetancyTotal = targetCompetancys.Sum();
                            }
                            // Competency ratio from summed actuals and targets. Example: 80
                            // against 100 gives 80, which with a competency weight of 60 becomes
                            // 48 below.
                            categoryItemsCompetencyPercentage = ((double)actualCompetancyTotal) * 100 / targetCompetancyTotal;
                            if (double.IsNaN(categoryItemsCompetencyPercentage))
                            {
                                categoryItemsCompetencyPercentage = 0;
                            }
                        }
                        var categoryCompetencyPercentage = (double)(categoryItemsCompetencyPercentage * (categoryWeightCompetency ?? 0)) / 100;
                        // Example: a KPI part of 36 plus a competency part of 48 gives a category
                        // score of 84.
                        categoryItemsPercentage = categoryKpiPercentage + categoryCompetencyPercentage;
                    }
                }
                else
                {
                    #region Calc By Weight Element
                    // With no split weights, all elements of the category are scored together.
                    // Unlike the split path, a weight of 0 is also replaced by the even fallback
                    // share here.
                    if (calcByWeightElement && employeeEvaluationCategory.EmployeeEvaluationItems.Any(x => x.ElementWeight != null))
                    {
                        var appraisalElementCodes = employeeEvaluationCategory.EmployeeEvaluationItems.Select(x => x.AppraisalElementCode).Distinct().ToList();
                        var evaluatedByCount = employeeEvaluationCategory.EmployeeEvaluationItems.Select(x => x.EvaluatedByEmpCode).Distinct().Count();
                        appraisalElementCodes.ForEach(code =>
                        {
                            var actualCompetency = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x=>x.ActualValue).Sum();
                            var targetCompetency = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.TargetValue).FirstOrDefault();
                            var weightCompetency = employeeEvaluationCategory.EmployeeEvaluationItems.Where(x => x.AppraisalElementCode == code).Select(x => x.ElementWeight).FirstOrDefault();
                            var EmployeeActualPerc = actualCompetency / evaluatedByCount;
                            if (weightCompetency == null || weightCompetency == 0)
                            {
                                weightCompetency = (100 / appraisalElementCodes.Count);
                            }
                            double? percentage = (EmployeeActualPerc * weightCompetency) / targetCompetency;
                            categoryItemsPercentage += (double)percentage;
                        });
                        if (double.IsNaN(categoryItemsPercentage))
                        {
                            categoryItemsPercentage = 0;
                        }
                    }
                    #endregion
                    else
                    {
                        // Plain path: total actual over total target of all items in the category,
                        // times 100. Example: actuals summing to 18 against targets of 20 give 90.
                        var targets = employeeEvaluationCategory.EmployeeEvaluationItems.Sum(p => p.TargetValue);
                        var actuals = employeeEvaluationCategory.EmployeeEvaluationItems.Sum(p => p.ActualValue);
                        categoryItemsPercentage = ((double)actuals) * 100 / targets;
                        if (double.IsNaN(categoryItemsPercentage))
                        {
                            categoryItemsPercentage = 0;
                        }
                    }
                }
                // Only a positive score rewrites the category row and counts toward the employee
                // totals. A category scoring 0 adds neither its target nor an actual, so it does
                // not lower the employee's percentage.
                if (categoryItemsPercentage > 0)
                {
                    // The score is applied to the category's share of the whole. Example: a score
                    // of 84 on a category with target 30 gives an actual of 25.2.
                    var categoryActualPercentage = (double)(categoryItemsPercentage * employeeEvaluationCategory.TargetPercentage) / 100;
                    var cat = _mapper.Map<EmployeeEvaluationCategory, EmployeeEvaluationCategoryModel>(employeeEvaluationCategory);
                    // The row is mapped to a model and back, and the resulting separate entity
                    // instance is the one stamped and passed to Edit.
                    var catDbEntry = _mapper.Map<EmployeeEvaluationCategoryModel, EmployeeEvaluationCategory>(cat);
                    catDbEntry.ModifiedBy = currentUser;
                    catDbEntry.ModificationDate = modificationDate;
                    catDbEntry.ModificationDateHijri = modificationDateHijri;
                    // The stored actual is rounded to 2 decimals, but the unrounded value is what
                    // gets added to the employee total below.
                    catDbEntry.ActualPercentage = Math.Round((double)categoryActualPercentage,2);

                    _unitOfWork.EmployeeEvaluationCategoryRepo.Edit(catDbEntry);
                    empTotalCategoryPercentage += employeeEvaluationCategory.TargetPercentage;
                    empTotalActualCategoryPercentage += (double)categoryActualPercentage;
                }

            }
            // With no positive actual, employeePercentage stays 0. This also avoids dividing by a
            // total target of 0.
            if (empTotalActualCategoryPercentage > 0)
            {
                employeePercentage = (empTotalActualCategoryPercentage * 100) / empTotalCategoryPercentage;
                // Round employee Total Percentage
                employeePercentage = Math.Round(employeePercentage, 2);

            }
        }

        /// <summary>
        /// Each search field that is null or empty is ignored, so an empty search matches every
        /// setup. The first match is returned and no ordering is applied, so when several setups
        /// match, which one comes back is not fixed by this code.
        /// </summary>
        public DepartmentEvaluationDto GetDepartmentEvaluationType(DepartmentEvaluationSearch search)
        {
            DepartmentEvaluation result = _unitOfWork.DepartmentEvaluationRepo.GetAll().Where(p => search.SrchEvaluationTypeCode == null || p.EvaluationTypeCode == search.SrchEvaluationTypeCode)
                                                                        .Where(p => search.SrchEvaluationPeriod == null || p.EvaluationPeriodCode == search.SrchEvaluationPeriod)
                                                                        .Where(p => string.IsNullOrEmpty(search.SrchDepartmentCode) || p.DepartmentCode == search.SrchDepartmentCode)
                                                                        .Where(p => string.IsNullOrEmpty(search.SrchSectionCode) || p.SectionCode == search.SrchSectionCode)
                                                                       .Where(p => string.IsNullOrEmpty(search.SrchPositionCode) || p.PositionCode == search.SrchPositionCode).FirstOrDefault();

            var employeeType = _mapper.Map<DepartmentEvaluation, DepartmentEvaluationDto>(result);
            return employeeType;
        }
    }
}
