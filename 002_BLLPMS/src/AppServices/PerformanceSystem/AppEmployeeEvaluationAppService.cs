/*
 * Builds the evaluation grids a user sees for an appraisal setting and saves the KPI results they
 * enter. GetAllEmployeeEvaluation is the main entry: it resolves the user's employee, then either
 * merges repository rows with the employees the user evaluates as a manager, or builds the user's
 * own self-evaluation rows. Both paths walk the period details active on the given date.
 * GetEvaluationCategories reuses that method to count each grid, and GetEmployeeToEvaluate and
 * SaveEmployeeEvaluationKPI load and update one employee's KPI lines. All data access goes through
 * the injected unit of work, whose LogData must be set from this service before a save commits.
 */
using AutoMapper;
using BLL.PMS.Helper;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public partial class AppEmployeeEvaluationAppService : IAppEmployeeEvaluationAppService, ILogData
    {
        #region setup


        /// <summary>
        /// Maps repository rows to grid DTOs; only the repository-backed team rows in
        /// GetAllEmployeeEvaluation go through it, while the other rows are built by hand.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Shared by every method for queries and, in SaveEmployeeEvaluationKPI, for the single
        /// commit.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Set by the caller and handed to the unit of work at the start of
        /// SaveEmployeeEvaluationKPI, so it must be assigned before that call.
        /// </summary>
        public LogData LogData { get; set; }

        public AppEmployeeEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region Get

        /// <summary>
        /// Returns an empty list when the acting user has no linked employee, because every later
        /// step keys on that employee code. A type other than MYTeams or Self also gives an empty
        /// list, since neither branch runs.
        /// </summary>
        public List<AppEmployeeEvaluationGridDto> GetAllEmployeeEvaluation(int appraisalSettingCode, int actionBy, DateTime date, byte type, byte? evaluationStatus, int? employeeId)
        {
            var data = new List<AppEmployeeEvaluationGridDto>();

            var entitySecurityUser = _unitOfWork.SecurityUserRepo.GetById(actionBy);

            if(entitySecurityUser.EmployeeCode == null)
            {
                return new List<AppEmployeeEvaluationGridDto>();
            }

            if (type == (byte)CompetencyCategoryType.MYTeams)
            {
                // Repository rows come first in the team grid; the manager-evaluation rows from
                // GetCompetencyEmployeeEvaluation are appended after them.
                var listCDet = _unitOfWork.AppEmployeeEvaluationRepo.GetAllEmployeeEvaluation(entitySecurityUser.EmployeeCode.Value, appraisalSettingCode, HeaderDataProperties.CurrentLanguage, employeeId);

                data = _mapper.Map<List<AppEmployeeEvaluationGridDto>>(listCDet);
                // Every repository row is given the Self evaluation type before the manager rows,
                // which carry MYTeams, are added.
                data.ForEach(p => p.EvaluationType = (byte)CompetencyCategoryType.Self);

                var listCompetencyEvaluation = GetCompetencyEmployeeEvaluation(appraisalSettingCode, entitySecurityUser, date, employeeId);

                // The status filter only narrows the manager rows; repository rows already in data
                // are kept whatever their status. Done keeps rows with IsEvaluationBefore true,
                // NotYet keeps false, and any other value leaves the list unchanged.
                if (evaluationStatus != null)
                {
                    listCompetencyEvaluation = evaluationStatus switch
                    {
                        (byte)ProcessStatusEvaluationType.Done => listCompetencyEvaluation.Where(x => x.IsEvaluationBefore == true).ToList(),
                        (byte)ProcessStatusEvaluationType.NotYet => listCompetencyEvaluation.Where(x => x.IsEvaluationBefore == false).ToList(),
                        _ => listCompetencyEvaluation.ToList(),
                    };
                }

                data.AddRange(listCompetencyEvaluation);
            }
            else if (type == (byte)CompetencyCategoryType.Self)
            {
                // Self rows are built from the user's own employee code, and actionBy is used to
                // find element evaluations the user has already entered.
                var listCompetencyEvaluation = GetCompetencyEmployeeSelfEvaluation(appraisalSettingCode, date, entitySecurityUser.EmployeeCode.Value, actionBy);
                data.AddRange(listCompetencyEvaluation);
            }

            var imagePath = string.Empty;

            // The lambda awaits nothing, so each item is updated synchronously inside ForEach.
            // Every row gets an image path and the requested category type.
            data.ForEach(async item =>
            {
                var img = PMSHelper.GetImagePathUser(item.EmployeeCode.ToString(), item.Sex, out imagePath);
                // The helper's returned path wins; the out path is used only when that result is
                // null or empty.
                item.UserImage = string.IsNullOrEmpty(img) ? imagePath : img;
                item.CompetencyCategoryType = type;
            });

            return data;
        }

        /// <summary>
        /// Requires a sub evaluation with this code to exist, and an employee info row for its
        /// employee, since both results are dereferenced without a check.
        /// </summary>
        public AppEmployeeEvaluationGetDto GetEmployeeToEvaluate(int appraisalEmployeeSubEvaluationCode)
        {
            // Kept as a query rather than a list because it runs twice: once projected into the
            // DTO and once as an entity, so the included period can supply the close-evaluation
            // keys.
            var appraisalEmployeeSubEvalEntities = _unitOfWork.AppraisalEmployeeSubEvaluationRepo.GetAllQueryable()
                                                    .Include(p => p.AppraisalEmployeeperiod)
                                                    .Where(p => p.AppraisalEmployeeSubEvaluationCode == appraisalEmployeeSubEvaluationCode).AsQueryable();

            // The projection runs in the database and pulls names in the current language, Arabic
            // or default, for the objective, measure tool and KPI element of each KPI line.
            var entityDto = appraisalEmployeeSubEvalEntities.Select(p => new AppEmployeeEvaluationGetDto()
            {
                EmployeeCode = p.EmployeeCode,

                EmployeeEvaluationKPIList = p.AppraisalEmployeeKPIs.Select(x => new AppEmployeeEvaluationKPIDto()
                {
                    AppraisalEmployeeKPICode = x.AppraisalEmployeeKPICode,
                    AppraisalGoalObjectiveDetailCode = x.AppraisalGoalObjectiveDetailCode,
                    ObjectiveName = HeaderDataProperties.IsArabicLanguage ? x.AppraisalGoalObjectiveDetail.Objective.Arabic_Name : x.AppraisalGoalObjectiveDetail.Objective.Name,
                    ObjectiveWeight = x.AppraisalGoalObjectiveDetail.Weight,
                    Result = x.Result,
                    Target = x.Target,
                    Minimum = x.Minimum,
                    Maximum = x.Maximum,
                    MeasureToolName = HeaderDataProperties.IsArabicLanguage ? x.KPIElement.MeasureTool.Arabic_Name : x.KPIElement.MeasureTool.Name,
                    KPIElementName = HeaderDataProperties.IsArabicLanguage ? x.KPIElement.Arabic_Name : x.KPIElement.Name,
                    HaveCheckReference = x.KPIElement.ISEnableReferenceRequest
                }).ToList()

            }).FirstOrDefault();

            var listEmployeeId = new List<int>();
            listEmployeeId.Add(entityDto!.EmployeeCode);

            var employeeInfo = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(listEmployeeId, HeaderDataProperties.CurrentLanguage).FirstOrDefault();

            entityDto.EmployeeName = employeeInfo!.EmployeeName;
            var entity = appraisalEmployeeSubEvalEntities.FirstOrDefault()!;
            // Whether the evaluation is closed is looked up by the setting and period of the
            // employee period together with the sub evaluation.
            var HaveCloseEvaluation = _unitOfWork.CloseEvaluationRepo.CheckHaveCloseEvaluation(entity.AppraisalEmployeeperiod.AppraisalSettingCode,
                entity.AppraisalEmployeeperiod.AppraisalperiodCode, entity.SubEvaluationCode);

            entityDto.HaveCloseEvaluation = HaveCloseEvaluation;
            entityDto.PositionName = employeeInfo.PositionName;
            return entityDto;
        }

        /// <summary>
        /// All results are checked against their KPI limits before any entity is changed, so one
        /// out-of-range value aborts the whole batch with no partial update.
        /// </summary>
        public void SaveEmployeeEvaluationKPI(List<AppEmployeeEvaluationAddDto> empKPIResultList, int actionBy, DateTime dateTime)
        {
            _unitOfWork.LogData = LogData;
            // Codes that match no stored KPI are dropped, because only the loaded entities are
            // updated.
            var codes = empKPIResultList.Select(p => p.AppraisalEmployeeKPICode).ToList();
            var listEntities = _unitOfWork.AppraisalEmployeeKPIRepo.GetAllQueryable()
                .Where(p => codes.Contains(p.AppraisalEmployeeKPICode)).ToList();
            CheckResultValidation(empKPIResultList, listEntities);
            foreach (var entity in listEntities)
            {
                // Each loaded entity has at least one matching input since it was found by these
                // codes. If a code is sent twice, the first entry's result is used.
                entity.Result = empKPIResultList.First(p => p.AppraisalEmployeeKPICode == entity.AppraisalEmployeeKPICode).Result;
                entity.EvaluatedBy = actionBy;
                entity.EvaluationData = dateTime;
                _unitOfWork.AppraisalEmployeeKPIRepo.UpdateCheckReferenceResult(entity);
            }
            // A single commit writes every updated KPI together after the loop.
            _unitOfWork.Commit();
        }

        /// <summary>
        /// One row per grid type: the employees the user evaluates, and the user's own self
        /// evaluation when the setting has one on the date.
        /// </summary>
        public List<EvaluationCategoryListDto> GetEvaluationCategories(int appraisalSettingCode, int actionBy, DateTime date)
        {
            // The team row is always present, even with a count of zero; its count comes from a
            // full unfiltered run of the team grid.
            var categories = new List<EvaluationCategoryListDto>
            {
                new()
                {
                    EvaluationType = (byte)CompetencyCategoryType.MYTeams,
                    EvaluationTypeName = Models.PMS.Resource.PMSCommonRes.CompetencyLabel,
                    Count = GetAllEmployeeEvaluation(appraisalSettingCode, actionBy, date, (byte)CompetencyCategoryType.MYTeams, null, null).Count
                }
            };
            // The self row is added only when some period detail active on the date has a
            // Self-type competency setting.
            if (CheckHaveSelfEvaluation(appraisalSettingCode, date))
            {
                categories.Add(new()
                {
                    EvaluationType = (byte)CompetencyCategoryType.Self,
                    EvaluationTypeName = Models.PMS.Resource.PMSCommonRes.SelfLabel,
                    Count = GetAllEmployeeEvaluation(appraisalSettingCode, actionBy, date, (byte)CompetencyCategoryType.Self, null, null).Count
                });
            }
            return categories;
        }

        /// <summary>
        /// Throws on the first input whose result lies outside its KPI's Minimum..Maximum range;
        /// for example, with Minimum 0 and Maximum 100 a result of 120 or -5 throws, while 0 and
        /// 100 pass. Inputs whose code matches no loaded entity are ignored here.
        /// </summary>
        private static void CheckResultValidation(List<AppEmployeeEvaluationAddDto> referenceKPIAddList, List<AppraisalEmployeeKPI> listEntities)
        {
            foreach (var item in referenceKPIAddList)
            {
                var entityKpi = listEntities.Where(p => p.AppraisalEmployeeKPICode == item.AppraisalEmployeeKPICode).FirstOrDefault();
                if (entityKpi != null)
                {
                    if (item.Result > entityKpi.Maximum || item.Result < entityKpi.Minimum)
                    {
                        throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgResultNotGraterThanMaxOrNotLessThanMin);
                    }
                }
            }
        }

        /// <summary>
        /// how many employee sub evaluations have been evaluated by you
        /// </summary>
        /// <param name="appraisalSettingCode"></param>
        /// <param name="actionBy"></param>
        /// <returns></returns>
        public int GetCountEmployeeEvaluation(int appraisalSettingCode, int actionBy)
        {
            // Stays 0 when the user has entered no element evaluation under this setting.
            int num = 0;

            // Collects the competency evaluation code of every element evaluation entered by this
            // user under sub evaluations of the given setting.
            var entityCompetencyElementEvaluation = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable().AsNoTracking()
                                        .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation
                                        .AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
                                        .SelectMany(p => p.CompetencyElementEvaluations)
                                        .Where(p => p.EvaluationBy == actionBy)
                                        .Select(p => p.CompetencyEvaluationCode).ToList();

            if (entityCompetencyElementEvaluation.Count > 0)
            {
                // The next steps walk back up the chain in memory: competency evaluations to their
                // type evaluations, then type evaluations to their sub evaluations.
                var entityCompetencyEvaluation = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable().AsNoTracking().ToList();

                var listCompetencyTypeEvaluationCode = entityCompetencyEvaluation
                    .Where(p => entityCompetencyElementEvaluation.Contains(p.CompetencyEvaluationCode))
                    .Select(p => p.CompetencyTypeEvaluationCode)
                    .ToList();

                var entityCompetencyTypeEvaluation = _unitOfWork.CompetencyTypeEvaluationRepo.GetAllQueryable().AsNoTracking().ToList();

                var listAppraisalEmployeeSubEvaluationCode = entityCompetencyTypeEvaluation
                    .Where(p => listCompetencyTypeEvaluationCode.Contains(p.CompetencyTypeEvaluationCode))
                    .Select(p => p.AppraisalEmployeeSubEvaluationCode)
                    .ToList();

                // Each sub evaluation is counted once however many element evaluations the user
                // entered under it; for example, three elements under one sub evaluation and one
                // under another give 2.
                var entities = _unitOfWork.AppraisalEmployeeSubEvaluationRepo.GetAllQueryable().AsNoTracking().ToList();

                num = entities.Count(p => listAppraisalEmployeeSubEvaluationCode.Contains(p.AppraisalEmployeeSubEvaluationCode));

            }
            return num;
        }

        /// <summary>
        /// Stops at the first period detail whose competency setting holds a Self-type detail, and
        /// returns false when no period details are active on the date.
        /// </summary>
        private bool CheckHaveSelfEvaluation(int appraisalSettingCode, DateTime date)
        {
            var appraisalSettingPeriodDetail = _unitOfWork.AppEmployeeEvaluationRepo.GetlistAppraisalSettingPeriodDetail(appraisalSettingCode, date);
            foreach (var item in appraisalSettingPeriodDetail)
            {
                bool hasCompetencySettingEmployee = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
                .Where(p => p.EvaluationTypeCode == (byte)CompetencyCategoryType.Self)
                .Where(p => p.CompetencyTypeSetting
                .CompetencySetting.AppraisalSettingDetailCode == item.AppraisalSettingDetailCode)
                .Any();

                if (hasCompetencySettingEmployee == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// One row per employee and period detail active on the date whom the user evaluates as a
        /// manager: by hierarchy (the user's employee is the employee's manager at a configured
        /// user type) or as a specific user (all employees, or the listed ones).
        /// </summary>
        private List<AppEmployeeEvaluationGridDto> GetCompetencyEmployeeEvaluation(int appraisalSettingCode, SharedKernel.Global.Entities.SecurityUser securityUser, DateTime date, int? employeeId)
        {
            // Rows are added per period detail, so an employee evaluated in two active period
            // details appears twice.
            var result = new List<AppEmployeeEvaluationGridDto>();
            // Falls back to 0 when the user has no employee; the hierarchy step below is skipped
            // in that case.
            var userEmployeeCode = securityUser.EmployeeCode.GetValueOrDefault();
            foreach (var item in _unitOfWork.AppEmployeeEvaluationRepo.GetlistAppraisalSettingPeriodDetail(appraisalSettingCode, date))
            {
                var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                    .Include(p => p.SubEvaluation)
                    .FirstOrDefault(p => p.AppraisalSettingDetailCode == item.AppraisalSettingDetailCode);
                // Period details whose setting detail is missing, or which have no MYTeams manager
                // configuration, add no rows.
                if (appraisalSettingDetail == null)
                    continue;

                var managerEvaluations = _unitOfWork.CompetencyManagerEvaluationRepo.GetAllQueryable()
                    .Where(p => p.CompetencyTypeSettingDetail.EvaluationTypeCode == (byte)CompetencyCategoryType.MYTeams)
                    .Where(p => p.CompetencyTypeSettingDetail.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == item.AppraisalSettingDetailCode)
                    .Include(p => p.CompetencyManagerHierarchies)
                    .Include(p => p.CompetencyManagerUsers).ThenInclude(p => p.CompetencyManagerUserEmployees)
                    .ToList();
                if (!managerEvaluations.Any())
                    continue;

                // Candidates are the distinct employees marked as subject to evaluation in this
                // sub evaluation, narrowed to employeeId when one is given.
                var subEvaluationEmployees = _unitOfWork.AppraisalSettingEmployeeRepo.GetAppSettingEmpByAppraisalSettingCode(appraisalSettingCode)
                    .Where(p => p.SubEvaluationCode == appraisalSettingDetail.SubEvaluationCode)
                    .Where(p => p.SubjectToEvaluate == (byte)SubjectToEvaluateEnum.Subject)
                    .Where(p => employeeId == null || p.EmployeeCode == employeeId)
                    .Select(p => p.EmployeeCode)
                    .Distinct()
                    .ToList();

                var evaluatedEmployees = new HashSet<int>();
                // Specific-user entries for this user come first. If any of them evaluates all
                // employees, every candidate is taken; otherwise only listed employees who are
                // also candidates.
                var specificUsers = managerEvaluations.SelectMany(p => p.CompetencyManagerUsers ?? []).Where(p => p.UserCode == securityUser.SecurityUserCode).ToList();
                if (specificUsers.Any(p => p.EvaluateAllEmployee))
                    evaluatedEmployees.UnionWith(subEvaluationEmployees);
                else
                    evaluatedEmployees.UnionWith(specificUsers.SelectMany(p => p.CompetencyManagerUserEmployees ?? []).Select(p => p.EmployeeCode).Where(subEvaluationEmployees.Contains));

                // Hierarchy user types are merged across every manager configuration of this
                // period detail.
                var userTypes = managerEvaluations.SelectMany(p => p.CompetencyManagerHierarchies ?? []).Select(p => p.UserTypeCode).Distinct().ToList();
                if (userTypes.Any() && securityUser.EmployeeCode != null)
                {
                    // The hierarchy check skips the user's own employee and employees already
                    // added. For example, with candidates 10, 11 and 12, the user's employee 12
                    // and a specific list naming 10, only 11 is checked. The exclusion of the
                    // user's own employee applies only here, not to the specific-user step.
                    foreach (var employeeCode in subEvaluationEmployees.Where(e => e != userEmployeeCode && !evaluatedEmployees.Contains(e)))
                    {
                        // An employee is added when, for any configured user type, the manager
                        // list returned for that employee contains the user's employee code. This
                        // makes one repository call per user type per candidate.
                        if (userTypes.Any(userType => _unitOfWork.CompetencySettingRepo.GetEmployeesMangerCodeList([employeeCode], userType).Contains(userEmployeeCode)))
                            evaluatedEmployees.Add(employeeCode);
                    }
                }
                if (evaluatedEmployees.Count == 0)
                    continue;

                // Rows are built from the info returned for the selected employees, so an employee
                // with no info row gets no grid row.
                var employeesInfo = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(evaluatedEmployees.ToList(), HeaderDataProperties.CurrentLanguage);
                foreach (var employeeInfo in employeesInfo)
                {
                    // True when this user has entered any element evaluation for the employee's
                    // sub evaluation in this setting and period; this runs one query per employee.
                    bool isEvaluationBefore = _unitOfWork.AppraisalEmployeeSubEvaluationRepo.GetAllQueryable()
                        .Where(p => p.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingCode)
                        .Where(p => p.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == item.AppraisalSettingPeriodCode)
                        .Where(p => p.SubEvaluationCode == appraisalSettingDetail.SubEvaluationCode)
                        .Where(p => p.EmployeeCode == employeeInfo.EmployeeCode)
                        .Any(p => p.CompetencyTypeEvaluations.Any(typeEval => typeEval.CompetencyEvaluations
                            .Any(compEval => compEval.CompetencyElementEvaluations.Any(elementEval => elementEval.EvaluationBy == securityUser.SecurityUserCode))));
                    result.Add(new AppEmployeeEvaluationGridDto()
                    {
                        EmployeeCode = employeeInfo.EmployeeCode,
                        EmployeeName = employeeInfo.EmployeeName,
                        DepartmentCode = employeeInfo.DepartmentCode,
                        DepartmentName = employeeInfo.DepartmentName,
                        PositionName = employeeInfo.PositionName,
                        SubEvaluationName = HeaderDataProperties.IsArabicLanguage ? appraisalSettingDetail.SubEvaluation.Arabic_Name : appraisalSettingDetail.SubEvaluation.Name,
                        PeriodName = HeaderDataProperties.IsArabicLanguage ? item.AppraisalSettingPeriod.Arabic_Name : item.AppraisalSettingPeriod.Name,
                        PeriodCode = item.AppraisalSettingPeriodCode,
                        SubEvaluationCode = item.SubEvaluationCode,
                        AppraisalSettingDetailCode = item.AppraisalSettingDetailCode,
                        EvaluationType = (byte)CompetencyCategoryType.MYTeams,
                        IsEvaluationBefore = isEvaluationBefore,
                        Sex = employeeInfo.Sex
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Builds at most one row per period detail active on the date, all for the user's own
        /// employee.
        /// </summary>
        private List<AppEmployeeEvaluationGridDto> GetCompetencyEmployeeSelfEvaluation(int appraisalSettingCode, DateTime date, int employeeCode, int actionBy)
        {
            var appraisalSettingPeriodDetail = _unitOfWork.AppEmployeeEvaluationRepo.GetlistAppraisalSettingPeriodDetail(appraisalSettingCode, date);

            List<AppEmployeeEvaluationGridDto> listCDetails = new List<AppEmployeeEvaluationGridDto>();

            var listEmployeeId = new List<int>();
            listEmployeeId.Add(employeeCode);

            // The employee info is loaded once and reused for every row; it must exist, since it
            // is dereferenced when the first row is built.
            var employeeInfo = _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(listEmployeeId, HeaderDataProperties.CurrentLanguage).FirstOrDefault();

            foreach (var item in appraisalSettingPeriodDetail)
            {
                // Assumes a setting detail exists for each active period detail.
                var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                    .Where(p => item.AppraisalSettingDetailCode == p.AppraisalSettingDetailCode)
                    .FirstOrDefault()!;

                bool hasCompetencySettingEmployee = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
                .Where(p => p.EvaluationTypeCode == (byte)CompetencyCategoryType.Self)
                .Where(p => p.CompetencyTypeSetting
                .CompetencySetting.AppraisalSettingDetailCode == item.AppraisalSettingDetailCode)
                .Any();

                // Period details whose competency setting has no Self-type detail are skipped, the
                // same test CheckHaveSelfEvaluation uses.
                if (hasCompetencySettingEmployee == false)
                {
                    continue;
                }


                // True when actionBy has entered any element evaluation on the employee's own sub
                // evaluation for this setting, period and sub evaluation.
                bool isEvaluationBefore = _unitOfWork.AppraisalEmployeeSubEvaluationRepo.GetAllQueryable()
                    .Where(p => p.AppraisalEmployeeperiod.AppraisalSettingCode == appraisalSettingDetail.AppraisalSettingCode)
                    .Where(p => p.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == item.AppraisalSettingPeriodCode)
                    .Where(p => p.SubEvaluationCode == appraisalSettingDetail.SubEvaluationCode)
                    .Where(p => p.EmployeeCode == employeeCode)
                    .Where(p => p.CompetencyTypeEvaluations
                        .Any(typeEval => typeEval.CompetencyEvaluations
                        .Any(compEval => compEval.CompetencyElementEvaluations.Any(elementEval => elementEval.EvaluationBy == actionBy)))).Any();

                // Names follow the current language; the row carries the MYTeams evaluation type,
                // and GetAllEmployeeEvaluation later sets its category type to the requested Self
                // type.
                var itmEmpEnv = new AppEmployeeEvaluationGridDto()
                {
                    EmployeeCode = employeeInfo!.EmployeeCode,
                    EmployeeName = employeeInfo.EmployeeName,
                    DepartmentCode = employeeInfo.DepartmentCode,
                    DepartmentName = employeeInfo.DepartmentName,
                    PositionName = employeeInfo.PositionName,
                    SubEvaluationName = HeaderDataProperties.IsArabicLanguage ? appraisalSettingDetail.SubEvaluation.Arabic_Name : appraisalSettingDetail.SubEvaluation.Name,
                    PeriodName = HeaderDataProperties.IsArabicLanguage ? item.AppraisalSettingPeriod.Arabic_Name : item.AppraisalSettingPeriod.Name,
                    PeriodCode = item.AppraisalSettingPeriodCode,
                    SubEvaluationCode = item.SubEvaluationCode,
                    AppraisalSettingDetailCode = item.AppraisalSettingDetailCode,
                    EvaluationType = (byte)CompetencyCategoryType.MYTeams,
                    IsEvaluationBefore = isEvaluationBefore,
                    Sex = employeeInfo.Sex
                };
                listCDetails.Add(itmEmpEnv);
            }

            return listCDetails;
        }
        #endregion
    }
}
