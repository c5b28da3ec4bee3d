/*
 * Records employees' competency evaluations for an appraisal setting detail and period. It also
 * drives the approval signature track that follows manager submits, reads evaluation screens back
 * with scores and percentages, and grades survey answers. A save first validates the input and may
 * create or advance the approval row. It then builds whatever is missing of the chain period row,
 * employee sub-evaluation, type evaluation and competency evaluation, and adds or updates the
 * per-element rows and the course row. Reads choose the type settings a user may see through
 * manager hierarchies or named manager users, then filter competency elements by the employee's
 * position, section and level. All work goes through the shared unit of work: helpers add or edit
 * entities, and the public save methods commit, some in several steps so that generated codes
 * exist before child rows need them.
 */
#region

using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DAL.PMS;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using Models.PMS.PerformanceSystem.QuestionTemplate;
using Models.PMS.Resource;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods;
using DALTATO.Exceptions;

#endregion

namespace BLL.PMS.AppServices.PerformanceSystem;

public partial class AppEmployeeCompetencyEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
    : IAppEmployeeCompetencyEvaluationAppService, ILogData, ISendMailData
{
    /// <summary>
    /// Copied onto the unit of work at the start of SaveEmployeeEvaluationSurveyAnswer; no other
    /// method here reads it.
    /// </summary>
    public LogData LogData { get; set; }
    /// <summary>
    /// Passed unchanged to PMSHelper.SendMail when signature or opinion mail goes out, so it must
    /// be set on the service before a submit that can trigger that mail.
    /// </summary>
    public SendMailData SendMailData { get; set; }

    /// <summary>
    /// Fills ManagerPercentage and SelfPercentage on a master DTO that already carries
    /// EmployeeCode, AppraisalSettingDetailCode and PeriodCode. Every element row stored for that
    /// employee, detail and period counts, whoever wrote it and whether or not it was submitted.
    /// Rows written by the employee's own security user form the self share, and all other
    /// evaluators together form the manager share.
    /// </summary>
    private void CalcManagersAndSelfPercentage(CompetencyEvaluationMasterDto result)
    {
        var queryElementEvaluation = unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
            .Where(p =>
                p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode ==
                result.EmployeeCode)
            .Where(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode ==
                        result.AppraisalSettingDetailCode)
            .Where(p =>
                p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod
                    .AppraisalSettingPeriod.AppraisalSettingPeriodCode == result.PeriodCode)
            .SelectMany(p =>
                p.CompetencyElementEvaluations);

        // Only the evaluator and the result are read from the database. The result is cast to int
        // so that each share can be summed below.
        var elementEvaluations = queryElementEvaluation
            .Select(x => new { x.EvaluationBy, Result = (int)x.Result })
            .ToList();

        // This code is the only thing that separates self rows from manager rows. A row whose
        // EvaluationBy equals it is self, and every other evaluator counts as a manager.
        var empSecurityUserCode =
            unitOfWork.SecurityUserRepo.GetSecurityUserCodeByEmployee(result.EmployeeCode);

        var managerResults = elementEvaluations
            .Where(p => p.EvaluationBy != empSecurityUserCode)
            .Select(x => x.Result)
            .ToList();

        var selfResults = elementEvaluations
            .Where(p => p.EvaluationBy == empSecurityUserCode)
            .Select(x => x.Result)
            .ToList();

        // Each share is scored on its own, so an employee with no manager rows yet gets 0 for
        // managers while the self percentage is already set.
        result.ManagerPercentage = CalculatePercentage(managerResults);
        result.SelfPercentage = CalculatePercentage(selfResults);
    }

    /// <summary>
    /// Treats every result as a score out of 5 and returns the share of the possible maximum,
    /// rounded to two decimals. For results 4, 5 and 3 the sum is 12 out of 15, giving 80.00. For
    /// results 3 and 4 it is 7 out of 10, giving 70.00. An empty input returns 0 instead of
    /// dividing by zero.
    /// </summary>
    private float CalculatePercentage(IEnumerable<int> results)
    {
        var count = results.Count();
        if (count == 0)
        {
            return 0;
        }

        var sum = results.Sum();
        var maxscore = count * 5;
        // Multiplying by 100d moves the arithmetic into double before the division, so the integer
        // sum is not truncated; the result is then narrowed to float.
        return (float)Math.Round(sum * 100d / maxscore, 2);
    }

    /// <summary>
    /// Decides whether the evaluator's saved element rows lock the screen. The result is true only
    /// when at least one of those rows has Submit set and no approval row exists for the employee
    /// and period, under the detail reached through the given type setting detail, with status 3,
    /// or with status 0 and opinion status 2. Either of those approval states makes the result
    /// false again.
    /// </summary>
    private bool CheckIsSubmited(int employeeCode, int periodCode,
        List<CompetencyElementEvaluation> savedEmpElementEvaluations,
        CompetencyTypeSettingDetail appraisalSettingDetail)
    {
        // Without a submitted row nothing is locked, and the approval table is not queried.
        if (savedEmpElementEvaluations.Any(y => y.Submit))
        {
            return !unitOfWork.CompetencyApprovalRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingDetailCode ==
                            appraisalSettingDetail.CompetencyTypeSetting.CompetencySetting
                                .AppraisalSettingDetailCode)
                .Where(p => p.AppraisalSettingPeriodCode == periodCode)
                .Where(p => p.EmployeeCode == employeeCode)
                .Any(p => p.Status == 3 || (p.Status == 0 && p.EmpOpinionStatus == 2));
        }

        return false;
    }

    /// <summary>
    /// Looks up the appraisal setting detail that owns the competency setting. Returns true when
    /// every type setting with an evaluation type 2 detail under it already has a competency
    /// evaluation row for the employee in the period; no such type settings also gives true. Only
    /// the existence of evaluation rows is checked, not whether any element was scored or
    /// submitted.
    /// </summary>
    public bool CheckCanSubmit(int competencySettingCode, int employeeCode, int periodCode)
    {
        #region check from Approval

        var appraisalSettingDetailCode = unitOfWork.CompetencySettingRepo.GetAllQueryable()
            .Where(p => p.CompetencySettingCode == competencySettingCode)
            .Select(p => p.AppraisalSettingDetailCode)
            .FirstOrDefault();

        #endregion

        #region properties

        // A type setting appears once per matching detail row, so the same code may be checked
        // more than once without changing the result.
        var listCompetencyTypeSettingCode = unitOfWork.CompetencyTypeSettingDetailRepo
            .GetAllQueryable()
            .Where(p =>
                p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode ==
                appraisalSettingDetailCode)
            .Where(p => p.EvaluationTypeCode == 2)
            .Select(p => p.CompetencyTypeSettingCode)
            .ToList();

        #endregion

        foreach (var code in listCompetencyTypeSettingCode)
        {
            // The rows are loaded and tested in memory. The loop stops at the first type setting
            // without one, so one missing evaluation is enough for false.
            var any = unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode ==
                            employeeCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation
                                .AppraisalEmployeeperiod.AppraisalSettingPeriod
                                .AppraisalSettingPeriodCode == periodCode)
                .Where(e => e.CompetencyTypeSettingCode == code)
                .ToList()
                .Any();
            if (any == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Returns the competency element codes the employee is evaluated on, across the competencies
    /// of the given type settings. Elements marked ForAllCompany are always included. Any other
    /// element passes only if each of its position, section and level lists is empty or contains
    /// the employee's value. For example, an element tied to position 7 with no sections or levels
    /// is kept for every employee in position 7, whatever the section. A code can appear more than
    /// once; callers only test membership.
    /// </summary>
    private List<int> GetEmployeeCompetencyElementCodesForEvaluation(int employeeCode,
        List<CompetencyTypeSetting> listCompetencyEvaluationEntity)
    {
        var retLst = new List<int>();

        #region Get For All Company

        // These navigations are walked in memory on the entities passed in, so each Competency,
        // its element links and each CompetencyElement have to be reachable from them.
        var forCompanyItems = listCompetencyEvaluationEntity.Select(p => p.Competency)
            .SelectMany(p => p.CompetencyElementCompetencies)
            .Where(x => x.CompetencyElement.ForAllCompany)
            .Select(p => p.CompetencyElementCode).ToList();

        retLst.AddRange(forCompanyItems);

        #endregion

        #region Get For Some Company

        // The employee row supplies the position, section and level codes compared in the second
        // group.
        var employee = unitOfWork.EmployeeRepo.GetById(employeeCode);

        var forSomeCompanyItems = listCompetencyEvaluationEntity.Select(p => p.Competency)
            .SelectMany(p => p.CompetencyElementCompetencies)
            .Where(p => p.CompetencyElement.ForAllCompany == false)
            .Where(p => p.CompetencyElement.CompetencyElementPositions.Count == 0 ||
                        p.CompetencyElement.CompetencyElementPositions.Any(x =>
                            x.PositionCode == employee.PositionCode))
            .Where(p => p.CompetencyElement.CompetencyElementSections.Count == 0 ||
                        p.CompetencyElement.CompetencyElementSections.Any(x =>
                            x.SectionCode == employee.SectionCode))
            .Where(p => p.CompetencyElement.CompetencyElementLevels.Count == 0 ||
                        p.CompetencyElement.CompetencyElementLevels.Any(x =>
                            x.LevelCode == employee.LevelCode))
            .Select(p => p.CompetencyElementCode).ToList();

        retLst.AddRange(forSomeCompanyItems);

        #endregion

        return retLst;
    }

    /// <summary>
    /// Collects the type setting codes the calling user may evaluate for the employee, by two
    /// routes appended to one list, so a code can appear twice. The first row of the passed query
    /// fixes the appraisal setting detail and, when isgetcompetency is set, the competency setting
    /// for the hierarchy route. The query as a whole is used only for the named-user route.
    /// </summary>
    private List<int> GetListCompetencyTypeSettingCode(int userCode, int curentEmployeeCode,
        int employeeCode, IQueryable<CompetencyTypeSettingDetail> CompetencyTypeSettingDetailAsQueryable,
        bool isgetcompetency = false)
    {
        var result = new List<int>();

        #region CompetencyManagerEvaluation

        // Any row serves because callers build the query so that all its rows share one appraisal
        // setting detail. The query must not be empty, because this row's navigations are read
        // next.
        var appraisalSettingDetail = CompetencyTypeSettingDetailAsQueryable.FirstOrDefault();

        // With isgetcompetency false, the hierarchies of every competency setting under the detail
        // are taken. With it true, they are narrowed to the competency setting of the first row.
        var empcompetencyManagerHierarchys = unitOfWork.CompetencyManagerHierarchyRepo
            .GetAllQueryable().Where(p =>
                p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail
                    .CompetencyTypeSetting
                    .CompetencySetting.AppraisalSettingDetailCode == appraisalSettingDetail
                    .CompetencyTypeSetting
                    .CompetencySetting.AppraisalSettingDetailCode)
            .WhereIf(isgetcompetency, p =>
                p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail
                    .CompetencyTypeSetting
                    .CompetencySettingCode == appraisalSettingDetail.CompetencyTypeSetting
                    .CompetencySettingCode)
            .ToList();

        var compMgrEvaluationSettingCode = new List<int>();

        foreach (var item in empcompetencyManagerHierarchys)
        {
            // For each hierarchy entry, the employee's manager of that user type is resolved. The
            // type setting is granted only when that manager is the calling user's own employee;
            // with no manager of that type the entry grants nothing.
            var empMgrCode = unitOfWork.AppEmployeeEvaluationRepo.GetEmployeeMangerCode(employeeCode,
                item.UserTypeCode);

            if (empMgrCode.HasValue && curentEmployeeCode == empMgrCode)
            {
                compMgrEvaluationSettingCode.Add(item.CompetencyManagerEvaluation
                    .CompetencyTypeSettingDetail.CompetencyTypeSettingCode);
            }
        }

        result.AddRange(compMgrEvaluationSettingCode);

        #endregion

        #region specific user

        // Second route: type setting details whose manager evaluation has evaluator type 2 and
        // lists this security user by UserCode, with no hierarchy involved. This filters the
        // passed query itself, so it keeps the caller's own filters, such as evaluation type 2.
        var specificUserCompetencyTypeSettingCodes = CompetencyTypeSettingDetailAsQueryable
            .Where(p => p.CompetencyManagerEvaluations.ManagerEvaluatorType == 2).Where(p =>
                p.CompetencyManagerEvaluations.CompetencyManagerUsers.Any(x => x.UserCode == userCode))
            .Select(p => p.CompetencyTypeSettingCode).ToList();

        result.AddRange(specificUserCompetencyTypeSettingCodes);

        #endregion

        return result;
    }

    /// <summary>
    /// Saves one evaluator's element scores for one type setting of an employee in a period. Type 1
    /// input is only checked for mandatory comments. Any other type is also refused while an
    /// approval has status 1 or 2, and a submit updates or creates the approval first. The save
    /// then takes one of four paths depending on what exists: no period row, no sub-evaluation, no
    /// type evaluations, or a full chain.
    /// </summary>
    public void SaveEmployeeCompetencyEvaluation(
        CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy, DateTime dateTime)
    {
        #region check result

        // A null list, or any element with result 0, is refused before anything is read or
        // written, so every stored element row has a non-zero result.
        if (competencyEvaluation.CompetencyElementEvaluationSaveList == null || competencyEvaluation
                .CompetencyElementEvaluationSaveList.Any(p => p.Result == 0))
        {
            throw new CustomException(PerformanceSystemCommonRes.ResultRequired);
        }

        #endregion

        if (competencyEvaluation.Type != 1)
        {
            // The mandatory-comment rule comes from the type 2 detail here and from the type 1
            // detail in the else branch, so the two kinds of input can demand comments for
            // different results.
            CheckValidationMandatoryComment(competencyEvaluation, 2);

            CheckHaveCompetencyApprovalPendingORApproved(competencyEvaluation);
            if (competencyEvaluation.Submit)
            {
                // This runs, and unless it returns early also commits, before this save's element
                // rows are written. Its check for earlier submitted rows by the same evaluator
                // therefore sees only what previous saves stored.
                CheckCompetencyApproval(competencyEvaluation, actionBy, dateTime);
            }
        }
        else
        {
            CheckValidationMandatoryComment(competencyEvaluation, 1);
        }

        #region save

        var appeaisalSettingDetail =
            unitOfWork.AppraisalSettingDetailRepo.GetById(
                competencyEvaluation.AppraisalSettingDetailCode);

        // The period row is found by appraisal setting and period only, without the employee, so
        // one row serves every employee of that setting and period; 0 means none exists yet.
        var appraisalEmployeeperiod = unitOfWork.AppraisalEmployeeperiodRepo.GetAllQueryable()
            .Where(p => p.AppraisalSettingCode == appeaisalSettingDetail.AppraisalSettingCode)
            .Where(p => p.AppraisalperiodCode == competencyEvaluation.PeriodCode)
            .Select(p => p.AppraisalEmployeeperiodCode).FirstOrDefault();

        // A period row exists, and whether the employee already has a sub-evaluation for this
        // sub-evaluation code decides which of the next three paths runs.
        if (appraisalEmployeeperiod > 0)
        {
            var appraisalEmployeeSubEvaluation = unitOfWork
                .AppraisalEmployeeSubEvaluationRepo.GetAllQueryable().Where(p =>
                    p.AppraisalEmployeeperiod.AppraisalEmployeeperiodCode ==
                    appraisalEmployeeperiod)
                .Where(p => p.AppraisalEmployeeperiod.AppraisalSettingCode ==
                            appeaisalSettingDetail.AppraisalSettingCode)
                .Where(p => p.SubEvaluationCode == appeaisalSettingDetail.SubEvaluationCode)
                .Where(p => p.EmployeeCode == competencyEvaluation.EmployeeCode)
                .FirstOrDefault();

            if (appraisalEmployeeSubEvaluation == null)
            {
                #region AppraisalEmployeeSubEvaluation

                // Builds the employee's sub-evaluation with type evaluations and empty competency
                // evaluations for every type setting under the detail, then links them to the
                // existing period row.
                var appraisalEmployeeSubEvaluations = PrepareAddAppraisalEmployeeSubEvaluations(
                    competencyEvaluation,
                    actionBy, dateTime, appeaisalSettingDetail, competencyEvaluation.Type);

                foreach (var item in appraisalEmployeeSubEvaluations)
                {
                    item.AppraisalEmployeeperiodCode = appraisalEmployeeperiod;
                }

                unitOfWork.AppraisalEmployeeSubEvaluationRepo.AddRange(appraisalEmployeeSubEvaluations);
                // Committed here so the new competency evaluation rows get their codes before
                // element rows refer to them.
                unitOfWork.Commit();

                #endregion


                // The new evaluation code is read back from the database by employee,
                // sub-evaluation and type setting; if no evaluation matches, 0 is passed on.
                var competencyEvaluationCode = unitOfWork.AppraisalEmployeeSubEvaluationRepo
                    .GetAllQueryable()
                    .Where(p => p.AppraisalEmployeeperiod.AppraisalEmployeeperiodCode ==
                                appraisalEmployeeperiod)
                    .Where(p => p.AppraisalEmployeeperiod.AppraisalSettingCode ==
                                appeaisalSettingDetail.AppraisalSettingCode)
                    .Where(p => p.SubEvaluationCode == appeaisalSettingDetail.SubEvaluationCode)
                    .Where(p => p.EmployeeCode == competencyEvaluation.EmployeeCode)
                    .SelectMany(p => p.CompetencyTypeEvaluations).SelectMany(ct => ct.CompetencyEvaluations)
                    .Where(ce => ce.CompetencyTypeSettingCode ==
                                 competencyEvaluation.CompetencyTypeSettingCode).FirstOrDefault()
                    ?.CompetencyEvaluationCode;

                AddCompetencyElementEvaluationSaveList(competencyEvaluation, actionBy, dateTime,
                    competencyEvaluationCode ?? 0);

                if (competencyEvaluation.Course != null)
                {
                    SaveCompetencyEvaluationCourse(competencyEvaluation, actionBy, dateTime);
                }
            }
            else
            {
                if (appraisalEmployeeSubEvaluation.CompetencyTypeEvaluations == null ||
                    appraisalEmployeeSubEvaluation.CompetencyTypeEvaluations.Count == 0)
                {
                    #region AppraisalEmployeeSubEvaluation

                    // The sub-evaluation exists but has no type evaluations, so the full set is
                    // created for it and committed before its evaluation code is read.
                    var competencyTypeEvaluations = GetprepareCompetencyTypeEvaluation(competencyEvaluation,
                        actionBy, dateTime, competencyEvaluation.Type);

                    foreach (var item in competencyTypeEvaluations)
                    {
                        item.AppraisalEmployeeSubEvaluationCode = appraisalEmployeeSubEvaluation
                            .AppraisalEmployeeSubEvaluationCode;
                    }

                    unitOfWork.CompetencyTypeEvaluationRepo.AddRange(competencyTypeEvaluations);
                    unitOfWork.Commit();

                    #endregion

                    // The code is read through the sub-evaluation's own collection rather than by
                    // a new query, so that collection has to show the rows added just above.
                    var competencyEvaluationCode = appraisalEmployeeSubEvaluation
                        .CompetencyTypeEvaluations
                        .SelectMany(p => p.CompetencyEvaluations)
                        .Where(p => p.CompetencyTypeSettingCode ==
                                    competencyEvaluation.CompetencyTypeSettingCode)
                        .FirstOrDefault().CompetencyEvaluationCode;

                    AddCompetencyElementEvaluationSaveList(competencyEvaluation, actionBy, dateTime,
                        competencyEvaluationCode);


                    if (competencyEvaluation.Course != null)
                    {
                        SaveCompetencyEvaluationCourse(competencyEvaluation, actionBy, dateTime);
                    }
                }
                else
                {
                    if (appraisalEmployeeSubEvaluation.CompetencyTypeEvaluations != null)
                    {
                        // Full chain present: the evaluation for the given type setting is taken
                        // from the loaded tree, and only this evaluator's rows under it are
                        // changed.
                        var competencyEvaluationEntity = appraisalEmployeeSubEvaluation
                            .CompetencyTypeEvaluations
                            .SelectMany(p => p.CompetencyEvaluations)
                            .Where(p => p.CompetencyTypeSettingCode ==
                                        competencyEvaluation.CompetencyTypeSettingCode)
                            .FirstOrDefault();

                        var savedEmpElementEvaluations = competencyEvaluationEntity
                            .CompetencyElementEvaluations.Where(p => p.EvaluationBy == actionBy)
                            .ToList();

                        var competencyEvaluationCode =
                            competencyEvaluationEntity.CompetencyEvaluationCode;

                        // If this evaluator already has rows, each stored row is overwritten from
                        // the incoming element with the same element code. Submit comes from the
                        // master flag, not from the element. Incoming elements without a stored
                        // row are not added on this path; with no stored rows, every incoming
                        // element is added as a new row.
                        if (savedEmpElementEvaluations is { Count: > 0 })
                        {
                            foreach (var item in savedEmpElementEvaluations)
                            {
                                var ele = competencyEvaluation.CompetencyElementEvaluationSaveList
                                    .FirstOrDefault(p => p.CompetencyElementCode ==
                                                         item.CompetencyElementCode);

                                item.Result = ele.Result;
                                item.Comment = ele.Comment;
                                item.Submit = competencyEvaluation.Submit;
                                unitOfWork.CompetencyElementEvaluationRepo.Edit(
                                    item.CompetencyElementEvaluationCode, item);
                            }
                        }
                        else
                        {
                            AddCompetencyElementEvaluationSaveList(competencyEvaluation, actionBy,
                                dateTime, competencyEvaluationCode);
                        }

                        #region Course

                        // The evaluator's own course row under the same evaluation is passed on,
                        // so an existing one is edited and not duplicated; with none, a new row is
                        // added.
                        var course = appraisalEmployeeSubEvaluation.CompetencyTypeEvaluations
                            .SelectMany(p => p.CompetencyEvaluations)
                            .Where(p => p.CompetencyTypeSettingCode ==
                                        competencyEvaluation.CompetencyTypeSettingCode)
                            .FirstOrDefault()
                            .CompetencyEvaluationCourses
                            .FirstOrDefault(p => p.EvaluationBy == actionBy);
                        if (competencyEvaluation.Course != null)
                        {
                            SaveCompetencyEvaluationCourse(competencyEvaluation, actionBy, dateTime,
                                course);
                        }

                        #endregion
                    }
                }
            }
        }
        else
        {
            var securityUserTypeCode = unitOfWork.SecurityUserRepo.GetAllQueryable().Where(p =>
                    p.SecurityUserCode == actionBy)
                .Select(p => p.UserTypeCode).FirstOrDefault();

            #region AppraisalEmployeeperiod
            
            // No period row yet: the period, the employee's sub-evaluation, its type evaluations
            // and their evaluation rows are built as one graph and added together.
            var apaisalEmployeePeriod = new AppraisalEmployeeperiod
            {
                AppraisalSettingCode = appeaisalSettingDetail.AppraisalSettingCode,
                AppraisalperiodCode = competencyEvaluation.PeriodCode,
                AppraisalEmployeeSubEvaluations = PrepareAddAppraisalEmployeeSubEvaluations(
                    competencyEvaluation,
                    actionBy, dateTime, appeaisalSettingDetail, competencyEvaluation.Type),
                Audit = new CreateModify
                {
                    CreatedBy = actionBy,
                    CreationDate = dateTime,
                }
            };

            unitOfWork.AppraisalEmployeeperiodRepo.Add(apaisalEmployeePeriod);
            // This commit gives the new evaluation rows their codes before the element rows are
            // added.
            unitOfWork.Commit();

            #endregion

            // No evaluation code is passed here, so the element rows use the competency evaluation
            // found by type setting code, employee and period, which must exist after the commit above.
            AddCompetencyElementEvaluationSaveList(competencyEvaluation, actionBy, dateTime);

            if (competencyEvaluation.Course != null)
            {
                SaveCompetencyEvaluationCourse(competencyEvaluation, actionBy, dateTime);
            }
        }

        #endregion

        #region commit

        // The helpers only add or edit element and course rows, so this final commit stores them
        // on every path.
        unitOfWork.Commit();

        #endregion
    }

    /// <summary>
    /// Records one evaluator's submit on the approval row for the employee, detail and period, and
    /// creates the row with its signature track on the first submit. Two configuration values steer
    /// it: the number of submitting evaluators that starts the signature track, and whether the
    /// employee's opinion comes first. It commits on its own, before the caller writes its element
    /// rows.
    /// </summary>
    private void CheckCompetencyApproval(CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy,
        DateTime dateTime)
    {
        var competencyApproval = unitOfWork.CompetencyApprovalRepo.GetAllQueryable()
            .Where(p => p.AppraisalSettingDetailCode == competencyEvaluation.AppraisalSettingDetailCode)
            .Where(p => p.AppraisalSettingPeriodCode == competencyEvaluation.PeriodCode)
            .Where(p => p.EmployeeCode == competencyEvaluation.EmployeeCode)
            .FirstOrDefault();

        // A null value converts to 0. An existing approval then moves to status 1 on its next
        // counted submit, while a new row starts at status 0, because only a threshold of exactly
        // 1 gives status 1 there.
        var evaluatorNumStartCompetencySignature =
            Convert.ToInt32(
                unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys
                    .EvaluatorNumStartCompetencySignature));

        // Convert.ToBoolean gives false for a null value, so a missing setting means no opinion
        // step.
        var mustEmpOpinionComp = Convert.ToBoolean(unitOfWork.ConfigParameterRepository
            .GetConfigParameterValueByKey(ConfigParametersKeys.MustEmployeeOpinionOnEvaluationElement));

        if (competencyApproval != null)
        {
            // An evaluator is counted once: his submit again on an open approval that the employee's
            // opinion did not send back leaves the count as it is.
            if (competencyApproval.Status == 0 && competencyApproval.EmpOpinionStatus != 2 &&
                unitOfWork.CompetencyElementEvaluationRepo.GetAllQueryable()
                    .Where(p => p.EvaluationBy == actionBy && p.Submit)
                    .Where(p => p.CompetencyEvaluation.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation
                        .EmployeeCode == competencyEvaluation.EmployeeCode)
                    .Where(p => p.CompetencyEvaluation.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation
                        .AppraisalEmployeeperiod.AppraisalperiodCode == competencyEvaluation.PeriodCode)
                    .Any(p => p.CompetencyEvaluation.CompetencyTypeSetting.CompetencySetting
                        .AppraisalSettingDetailCode == competencyEvaluation.AppraisalSettingDetailCode))
            {
                return;
            }

            // Example with a threshold of 3: a stored count of 1 becomes 2 and only the count is
            // saved. A stored count of 2 becomes 3, the row moves to status 1, and the first
            // signer is notified.
            var countEvaluatorSubmited = competencyApproval.CountEvaluatorSubmited;
            if (++countEvaluatorSubmited >= evaluatorNumStartCompetencySignature)
            {
                competencyApproval.CountEvaluatorSubmited = countEvaluatorSubmited;
                competencyApproval.Status = 1;

                // The step-1 signer of the stored track receives the mail, unless an opinion is
                // required; then the employee receives it instead.
                var sentToUserCode = competencyApproval.CompetencyApprovalSignatures
                    .Where(p => p.StepNumber == 1)
                    .Select(p => p.UserCode)
                    .FirstOrDefault();

                // When the approval's opinion status is 2, the mail goes to the step-1 signer with
                // the signature template, whatever the configuration says.
                if (competencyApproval.EmpOpinionStatus == 2)
                {
                    mustEmpOpinionComp = false;
                }

                //send mail notification to First Approval in track
                SendMailAndNotfToFirstApprovalInTrack(competencyEvaluation, sentToUserCode, actionBy,
                    mustEmpOpinionComp);
            }
            else
            {
                competencyApproval.CountEvaluatorSubmited = countEvaluatorSubmited;
            }

            unitOfWork.CompetencyApprovalRepo.Edit(competencyApproval);
        }
        else
        {
            // The detail supplies the track code and the track details from which the signers are
            // built.
            var appraisalSettingDetail = unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingDetailCode == competencyEvaluation.AppraisalSettingDetailCode)
                .FirstOrDefault();


            // On a first submit the count starts at 1, so the row starts at status 1 only when the
            // threshold is exactly 1. Opinion status starts at 1 when an opinion is required and 0
            // otherwise. A detail with no competency track stores track code 0.
            var compApproval = new CompetencyApproval
            {
                AppraisalSettingDetailCode = competencyEvaluation.AppraisalSettingDetailCode,
                AppraisalSettingPeriodCode = competencyEvaluation.PeriodCode,
                EmployeeCode = competencyEvaluation.EmployeeCode,
                CountEvaluatorSubmited = 1,
                Status = (byte)(evaluatorNumStartCompetencySignature == 1 ? 1 : 0),
                TrackCode = appraisalSettingDetail.CompetencyTrackCode ?? 0,
                EmpOpinionStatus = (byte)(mustEmpOpinionComp == true ? 1 : 0),
                Audit = new CreateModify
                {
                    CreatedBy = actionBy,
                    CreationDate = dateTime,
                }
            };


            #region CompetencyApprovalSignature

            var compApprovalSignatures = new List<CompetencyApprovalSignature>();
            var stepNumber = 1;
            byte turn = 0;
            // One signature is built per track detail, in the order the track yields them. The
            // first gets step 1 and turn 0; each later one gets the next step number and turn 1;
            // none is approved yet. A track with three user types gives steps 1, 2 and 3 with
            // turns 0, 1 and 1.
            foreach (var track in appraisalSettingDetail.CompetencyTrack.EvaluationTrackDetail)
            {
                var empMgrCode = unitOfWork.CompetencyApprovalRepo.GetEmployeeMangerCode(
                    competencyEvaluation.EmployeeCode, track.UserTypeCode);
                // The manager of this user type is turned into a security user code. A result of 0
                // means nobody was found, and the submit fails with the user type's name in the
                // message before the approval row is added.
                var userCode = GetEmployeeByUserType(empMgrCode, track.UserTypeCode, null);

                if (userCode == 0)
                {
                    throw new CustomException(string.Format(
                        PerformanceSystemCommonRes.MsgEmployeeInTrackNotFound,
                        GetUserTypeName(track.UserTypeCode)));
                }

                compApprovalSignatures.Add(new CompetencyApprovalSignature
                {
                    UserCode = userCode,
                    UserTypeCode = track.UserTypeCode,
                    StepNumber = stepNumber,
                    Turn = turn,
                    Approved = 0
                });
                stepNumber++;
                turn = 1;
            }

            compApproval.CompetencyApprovalSignatures = compApprovalSignatures;

            #endregion

            unitOfWork.CompetencyApprovalRepo.Add(compApproval);

            var sentToUserCode = compApprovalSignatures
                .Where(p => p.StepNumber == 1)
                .Select(p => p.UserCode)
                .FirstOrDefault();

            // Unlike the path for an existing approval, mail goes out here on the first submit,
            // whatever the threshold.
            SendMailAndNotfToFirstApprovalInTrack(competencyEvaluation, sentToUserCode, actionBy,
                mustEmpOpinionComp);
        }


        // Stores the approval changes now, before the caller writes the evaluation rows.
        unitOfWork.Commit();
    }

    /// <summary>
    /// Sends the signature or opinion mail for an employee's competency approval through
    /// PMSHelper.SendMail. With haveEmpOpinion set, the given recipient is replaced by the
    /// employee's own security user and the link points to the opinion page. Otherwise the given
    /// user, the step-1 signer in the calls shown, gets a link to the signature page.
    /// </summary>
    public void SendMailAndNotfToFirstApprovalInTrack(CompetencyEvaluationMasterSaveDto competencyEvaluation,
        int sentToUserCode, int actionBy, bool haveEmpOpinion)
    {
        var emailTemplateDto = GetEmailTemplate(competencyEvaluation, actionBy, haveEmpOpinion);

        if (haveEmpOpinion)
        {
            sentToUserCode =
                unitOfWork.SecurityUserRepo.GetSecurityUserCodeByEmployee(competencyEvaluation
                    .EmployeeCode);
        }

        // Only the security user's e-mail address, names and employee code are passed on, as a
        // one-entry employee list.
        var sendToUser = unitOfWork.SecurityUserRepo.GetById(sentToUserCode);

        var sendToUserData = new EmployeeDto
        {
            EMail = sendToUser.Email,
            Name = sendToUser.Name,
            Arabic_Name = sendToUser.Arabic_Name,
            EmployeeCode = sendToUser.EmployeeCode.GetValueOrDefault()
        };

        var toEmployeeList = new List<EmployeeDto> { sendToUserData };

        var url = "/PMS/CompetencyApprovalSignature/Index";

        if (haveEmpOpinion)
        {
            url = "/PMS/EmployeeOpinionEvaluation/Index";
        }

        PMSHelper.SendMail(unitOfWork, emailTemplateDto, actionBy, toEmployeeList, SendMailData,
            competencyEvaluation.AppraisalSettingDetailCode, true, url);
    }

    /// <summary>
    /// Builds the mail from the stored template for the chosen case and runs its body through
    /// RazorParse against a field model. The model holds the evaluation, sub-evaluation, year,
    /// period and employee names. The opinion case adds the names of the submitting evaluator, the
    /// actionBy security user.
    /// </summary>
    private EmailTemplateDto GetEmailTemplate(
        CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy,
        bool haveEmpOpinion)
    {
        // The includes load what the field builders read: the setting with its evaluation, the
        // sub-evaluation, and the period details with their periods.
        var appraisalSettingDetail = unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
            .Include(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation).Include(p => p.SubEvaluation)
            .Include(p => p.AppraisalSettingPeriodDetails).ThenInclude(p => p.AppraisalSettingPeriod)
            .Where(p => p.AppraisalSettingDetailCode == competencyEvaluation.AppraisalSettingDetailCode)
            .FirstOrDefault();

        // The period detail is matched by period code among those loaded with the setting detail;
        // the field builders then read its dates and names.
        var period = appraisalSettingDetail.AppraisalSettingPeriodDetails.Where(p =>
                p.AppraisalSettingPeriodCode == competencyEvaluation.PeriodCode)
            .FirstOrDefault();

        var employee = unitOfWork.EmployeeRepo.GetById(competencyEvaluation.EmployeeCode);

        var emailTemplateId = haveEmpOpinion
            ? (int)SharedKernel.Global.EmailTemplateTypesCode.SendToEmployeeToOpinionEvaluation
            : (int)SharedKernel.Global.EmailTemplateTypesCode.SendToSignatureCompetency;


        var emailTemplateModel = unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(emailTemplateId);

        var emailTemplateDto = mapper.Map<EmailTemplateDto>(emailTemplateModel);

        if (haveEmpOpinion)
        {
            var securityUser = unitOfWork.SecurityUserRepo.GetById(actionBy);

            var competencySignatureFields =
                GetEmployeeOpinionFields(appraisalSettingDetail, period, employee, securityUser);

            emailTemplateDto.Body = emailTemplateDto.Body.RazorParse(competencySignatureFields);
        }
        else
        {
            var competencySignatureFields =
                GetCompetencySignatureFields(appraisalSettingDetail, period, employee);

            emailTemplateDto.Body = emailTemplateDto.Body.RazorParse(competencySignatureFields);
        }

        return emailTemplateDto;
    }

    /// <summary>
    /// Flattens names and period dates into the signature template model. Dates print as
    /// yyyy-MM-dd, and a missing competency date becomes DateTime's default, printing as
    /// 0001-01-01.
    /// </summary>
    private static CompetencySignatureFields GetCompetencySignatureFields(
        AppraisalSettingDetail appraisalSettingDetail, AppraisalSettingPeriodDetail period,
        Employee employee)
    {
        return new CompetencySignatureFields
        {
            EvaluationName = appraisalSettingDetail.AppraisalSetting.Evaluation.Name,
            EvaluationNameAR = appraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name,
            PYear = appraisalSettingDetail.AppraisalSetting.PYear.ToString(),
            SubEvaluationName = appraisalSettingDetail.SubEvaluation.Name,
            SubEvaluationNameAR = appraisalSettingDetail.SubEvaluation.Arabic_Name,
            PeriodFrom = period.CompetencyFromDate.GetValueOrDefault().ToString("yyyy-MM-dd"),
            PeriodTo = period.CompetencyToDate.GetValueOrDefault().ToString("yyyy-MM-dd"),
            PeriodName = period.AppraisalSettingPeriod.Name,
            PeriodNameAR = period.AppraisalSettingPeriod.Arabic_Name,
            EmployeeName = employee.Name,
            EmployeeNameAR = employee.Arabic_Name
        };
    }

    /// <summary>
    /// Same fields as the signature model, plus the evaluator's English and Arabic names taken from
    /// the security user.
    /// </summary>
    private static EmployeeOpinionSendFields GetEmployeeOpinionFields(
        AppraisalSettingDetail appraisalSettingDetail, AppraisalSettingPeriodDetail period,
        Employee employee, SecurityUser securityUser)
    {
        return new EmployeeOpinionSendFields
        {
            EvaluationName = appraisalSettingDetail.AppraisalSetting.Evaluation.Name,
            EvaluationNameAR = appraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name,
            PYear = appraisalSettingDetail.AppraisalSetting.PYear.ToString(),
            SubEvaluationName = appraisalSettingDetail.SubEvaluation.Name,
            SubEvaluationNameAR = appraisalSettingDetail.SubEvaluation.Arabic_Name,
            PeriodFrom = period.CompetencyFromDate.GetValueOrDefault().ToString("yyyy-MM-dd"),
            PeriodTo = period.CompetencyToDate.GetValueOrDefault().ToString("yyyy-MM-dd"),
            PeriodName = period.AppraisalSettingPeriod.Name,
            PeriodNameAR = period.AppraisalSettingPeriod.Arabic_Name,
            EmployeeName = employee.Name,
            EmployeeNameAR = employee.Arabic_Name,
            EvaluatorName = securityUser.Name,
            EvaluatorNameAR = securityUser.Arabic_Name
        };
    }

    /// <summary>
    /// Returns the user type's name in the request's current language: the Arabic name for Arabic,
    /// otherwise the English name. It supplies the message when a track step has no user.
    /// </summary>
    public string GetUserTypeName(int userTypeId)
    {
        return HeaderDataProperties.CurrentLanguage == Languages.Arabic
            ? unitOfWork.UserTypeRepository.GetById(userTypeId).Arabic_Name
            : unitOfWork.UserTypeRepository.GetById(userTypeId).Name;
    }

    /// <summary>
    /// Refuses saves while the approval row for the employee, detail and period has status 1 or 2.
    /// With no row, or any other status, the save continues.
    /// </summary>
    private void CheckHaveCompetencyApprovalPendingORApproved(CompetencyEvaluationMasterSaveDto competencyEvaluation)
    {
        var anyApproval = unitOfWork.CompetencyApprovalRepo.GetAllQueryable()
            .Where(p => p.AppraisalSettingDetailCode == competencyEvaluation.AppraisalSettingDetailCode)
            .Where(p => p.AppraisalSettingPeriodCode == competencyEvaluation.PeriodCode)
            .Where(p => p.EmployeeCode == competencyEvaluation.EmployeeCode)
            .Any(p => p.Status == 2 || p.Status == 1);

        if (anyApproval)
        {
            throw new CustomException(PerformanceSystemCommonRes.MsgCantSubmitHaveCompetencyApproval);
        }
    }

    /// <summary>
    /// DegreeMandatoryComment holds a comma-separated list of result values that need a comment.
    /// With "2,5", an element scored 2 or 5 with an empty or blank comment fails the whole save,
    /// while one scored 3 passes. Pieces that are not integers are ignored, and a null or empty
    /// setting demands nothing.
    /// </summary>
    private void CheckValidationMandatoryComment(CompetencyEvaluationMasterSaveDto competencyEvaluation,
        byte type)
    {
        // The detail is the first of the type setting with evaluation type 1 or 2, as the argument
        // says; any other argument would apply no type filter.
        var degreeMandatoryComment = unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
            .Where(p =>
                p.CompetencyTypeSetting.CompetencyTypeSettingCode ==
                competencyEvaluation.CompetencyTypeSettingCode)
            .WhereIf(type == 2, p => p.EvaluationTypeCode == 2)
            .WhereIf(type == 1, p => p.EvaluationTypeCode == 1)
            .Select(p => p.DegreeMandatoryComment).FirstOrDefault();

        var listMandatoryComment = (degreeMandatoryComment ?? string.Empty).Split(',',
                StringSplitOptions.RemoveEmptyEntries)
            .Select(x => int.TryParse(x, out var value) ? value : (int?)null).Where(x => x.HasValue)
            .Select(x => x.Value)
            .ToList();

        if (competencyEvaluation.CompetencyElementEvaluationSaveList.Any(p =>
                listMandatoryComment.Contains( p.Result) && string.IsNullOrWhiteSpace(p.Comment)))
        {
            throw new CustomException(PerformanceSystemCommonRes
                .CompetencyEvaluationCommentMandatoryRequired);
        }
    }

    /// <summary>
    /// Adds one element row per incoming element for the given evaluator and date, each with its
    /// own Submit flag. Nothing is committed here; the caller's last commit stores the rows.
    /// </summary>
    private void AddCompetencyElementEvaluationSaveList(
        CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy, DateTime dateTime,
        int competencyEvaluationCod = 0)
    {
        // This fallback takes the evaluation row for the type setting that belongs to the employee
        // and period. It is replaced whenever a positive code is passed in.
        var competencyEvaluationCode = unitOfWork.CompetencyEvaluationRepo.GetAllQueryable().Where(p =>
                p.CompetencyTypeSettingCode == competencyEvaluation.CompetencyTypeSettingCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode ==
                        competencyEvaluation.EmployeeCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod
                .AppraisalperiodCode == competencyEvaluation.PeriodCode)
            .Select(p => p.CompetencyEvaluationCode).FirstOrDefault();

        if (competencyEvaluationCod > 0)
        {
            competencyEvaluationCode = competencyEvaluationCod;
        }

        #region save elements

        // All rows get the same evaluation code, which ties the whole incoming list to the one
        // type setting of the master input.
        var competencyElementEvaluationSaveList = competencyEvaluation
            .CompetencyElementEvaluationSaveList.Select(z => new CompetencyElementEvaluation
            {
                CompetencyEvaluationCode = competencyEvaluationCode,
                CompetencyElementCode = z.CompetencyElementCode,
                Result = z.Result,
                Comment = z.Comment,
                Submit = z.Submit,
                EvaluationBy = actionBy,
                EvaluationDate = dateTime
            }).ToList();

        unitOfWork.CompetencyElementEvaluationRepo.AddRange(competencyElementEvaluationSaveList);

        #endregion
    }

    /// <summary>
    /// With no existing course, a new row is attached to the evaluation found for the type
    /// setting, employee and period. Otherwise the existing row's course and comment are overwritten.
    /// </summary>
    private void SaveCompetencyEvaluationCourse(CompetencyEvaluationMasterSaveDto competencyEvaluation,
        int actionBy,
        DateTime dateTime, CompetencyEvaluationCourse course = null)
    {
        // The evaluation is matched by type setting, employee and period code, so its row must
        // already be stored; each save path commits the evaluation rows before calling here.
        if (course == null)
        {
            var competencyEvaluationCode = unitOfWork.CompetencyEvaluationRepo.GetAllQueryable().Where(p =>
                    p.CompetencyTypeSettingCode == competencyEvaluation.CompetencyTypeSettingCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode ==
                            competencyEvaluation.EmployeeCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod
                    .AppraisalperiodCode == competencyEvaluation.PeriodCode)
                .Select(p => p.CompetencyEvaluationCode).FirstOrDefault();

            var competencyEvaluationCourse = new CompetencyEvaluationCourse
            {
                CompetencyEvaluationCode = competencyEvaluationCode,
                Course = competencyEvaluation.Course,
                Comment = competencyEvaluation.Comment,
                EvaluationBy = actionBy,
                EvaluationDate = dateTime
            };

            unitOfWork.CompetencyEvaluationCourseRepo.Add(competencyEvaluationCourse);
        }
        else
        {
            // Only the course and comment change on an existing row; its evaluator and date stay
            // as first saved.
            course.Course = competencyEvaluation.Course;
            course.Comment = competencyEvaluation.Comment;
            unitOfWork.CompetencyEvaluationCourseRepo.Edit(course.CompetencyEvaluationCourseCode,
                course);
        }
    }

    /// <summary>
    /// Wraps the new type evaluations in one sub-evaluation for the employee under the detail's
    /// sub-evaluation code. The department code is a fixed literal and is not taken from the
    /// employee. The caller supplies the period link, either by setting the code or by nesting the
    /// list in a new period row.
    /// </summary>
    private List<AppraisalEmployeeSubEvaluation> PrepareAddAppraisalEmployeeSubEvaluations(
        CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy, DateTime dateTime,
        AppraisalSettingDetail appeaisalSettingDetail, byte type)
    {
        var appraisalEmployeeSubEvaluations = new List<AppraisalEmployeeSubEvaluation>
        {
            new()
            {
                SubEvaluationCode = appeaisalSettingDetail.SubEvaluationCode,
                EmployeeCode = competencyEvaluation.EmployeeCode,
                DepartmentCode = "0110",
                CompetencyTypeEvaluations = GetprepareCompetencyTypeEvaluation(competencyEvaluation,
                    actionBy, dateTime, type)
            }
        };
        return appraisalEmployeeSubEvaluations;
    }

    /// <summary>
    /// Returns type setting detail codes from the manager hierarchies under the appraisal setting
    /// detail whose user type resolves to any manager for the employee. Unlike the per-user
    /// selection used by the evaluation screens, no user is compared here, and a detail code
    /// repeats once per matching hierarchy row.
    /// </summary>
    public List<int>
        GetlistCompetencyTypeSettingDetailCodeHierarchies(int appraisalSettingDetailCode,
            int employeeCode)
    {
        var empcompetencyManagerHierarchys = unitOfWork.CompetencyManagerHierarchyRepo
            .GetAllQueryable().Where(p =>
                appraisalSettingDetailCode ==
                p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail.CompetencyTypeSetting
                    .CompetencySetting.AppraisalSettingDetailCode)
            .ToList();

        var compMgrEvaluationSettingCode = new List<int>();

        foreach (var item in empcompetencyManagerHierarchys)
        {
            var empMgrCode = unitOfWork.AppEmployeeEvaluationRepo.GetEmployeeMangerCode(employeeCode,
                item.UserTypeCode);

            if (empMgrCode.HasValue)
            {
                compMgrEvaluationSettingCode.Add(item.CompetencyTypeSettingDetailCode);
            }
        }

        return compMgrEvaluationSettingCode;
    }

    /// <summary>
    /// Returns type setting detail codes of named manager users under the appraisal setting detail
    /// who either list the employee or evaluate all employees. A detail with several such users
    /// appears once per user.
    /// </summary>
    public List<int>
        GetSpecificUserListCompetencyTypeSettingDetailCode(int appraisalSettingDetailCode,
            int employeeCode)
    {
        var specificUserCompetencyTypeSettingCodes = unitOfWork.CompetencyManagerUserRepo
            .GetAllQueryable().Where(p =>
                appraisalSettingDetailCode ==
                p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail.CompetencyTypeSetting
                    .CompetencySetting.AppraisalSettingDetailCode)
            .Where(p => p.CompetencyManagerUserEmployees.Any(x => x.EmployeeCode == employeeCode) ||
                        p.EvaluateAllEmployee)
            .Select(p => p.CompetencyTypeSettingDetailCode).ToList();

        return specificUserCompetencyTypeSettingCodes;
    }

    /// <summary>
    /// Resolves a security user code for a user type, returning 0 when none is found; callers treat
    /// 0 as no user. The branches depend on the values: a user type above 50 with no employee id,
    /// user type 15 with no employee id, and every other case, which maps the employee id to that
    /// employee's security user.
    /// </summary>
    public int GetEmployeeByUserType(int? employeeTypeId, int userType, int? userId)
    {
        var evaluatorEmpcode = 0;

        // Here employeeTypeId is 0 or null. When the user type has an employee, the employee
        // looked up is the one with code 0. Otherwise the result comes from userId or, when it is
        // null, from the first security user of that user type.
        if (userType > 50 && (employeeTypeId == 0 || employeeTypeId == null))
        {
            if (unitOfWork.UserTypeRepository.GetById(userType).HaveEmployee.GetValueOrDefault())
            {
                var emp = unitOfWork.EmployeeRepo.GetById(employeeTypeId.GetValueOrDefault());

                evaluatorEmpcode = emp == null ? 0 : unitOfWork.SecurityUserRepo.GetAllQueryable()
                    .Where(p => p.EmployeeCode == emp.EmployeeCode).Select(p => p.SecurityUserCode)
                    .FirstOrDefault();
            }
            else
            {
                if (userId == null)
                {
                    // The approval track calls this with userId null, so for such user types the
                    // first security user holding the type becomes the signer, or 0 when the type
                    // has no user.
                    evaluatorEmpcode = unitOfWork.SecurityUserRepo.GetAllQueryable()
                        .Where(p => p.UserTypeCode == userType).Select(p => p.SecurityUserCode)
                        .FirstOrDefault();
                }

                // When userId is null, the user found by user type above is returned.
                if (userId == null)
                {
                    return evaluatorEmpcode;
                }

                // With a userId, the given user's own code is returned, so that user must exist.
                evaluatorEmpcode = unitOfWork.SecurityUserRepo
                    .GetById(userId.GetValueOrDefault()).SecurityUserCode;
            }
        }
        else if (userType == 15 && (employeeTypeId == 0 || employeeTypeId == null))
        {
            // A null userId means looking up user 0; a user that is not found gives 0 through the
            // null-conditional.
            evaluatorEmpcode = unitOfWork.SecurityUserRepo.GetById(userId.GetValueOrDefault())
                ?.SecurityUserCode ?? 0;
        }
        else
        {
            // Most calls end here: the id is an employee code, and the result is the first
            // security user linked to that employee, or 0 when either is missing.
            var emp = unitOfWork.EmployeeRepo.GetById(employeeTypeId.GetValueOrDefault());
            evaluatorEmpcode = emp == null ? 0 : unitOfWork.SecurityUserRepo.GetAllQueryable()
                .Where(p => p.EmployeeCode == emp.EmployeeCode).Select(p => p.SecurityUserCode)
                .FirstOrDefault();
        }

        return evaluatorEmpcode;
    }

    /// <summary>
    /// Builds the survey screen for an employee. The header holds name, position and department in
    /// the current language, left null when the employee is not found. It also returns the question
    /// list with any stored answers.
    /// </summary>
    public EmployeeAppraisalSurveyDto GetSurveyQuestionAnswer(int employeeCode,
        int appraisalSettingDetailCode, int subEvaluationCode, int evaluationType,
        int competencyCategoryType)
    {
        var retEntity = new EmployeeAppraisalSurveyDto();

        var emp = unitOfWork.PerformanceSysCommonRepo
            .GetEmployeeNameAndPositionInfo(new List<int> { employeeCode },
                HeaderDataProperties.CurrentLanguage)
            .FirstOrDefault();

        retEntity.EmployeeEvaluationInfo = new EmployeeEvaluationInfoDto
        {
            EmployeeCode = employeeCode,
            EmployeeName = emp?.EmployeeName,
            PositionName = emp?.PositionName,
            DepartmentName = emp?.DepartmentName
        };

        retEntity.ListAppraisalSettingDetailQuestion = GetLstAppraisalSettingDetailQuestionWithNav(
            appraisalSettingDetailCode, subEvaluationCode, employeeCode, (byte)evaluationType,
            (byte)competencyCategoryType);

        return retEntity;
    }

    /// <summary>
    /// Returns the questions set for the detail and competency category, sorted by question type
    /// code. Each comes with its type, grade, mandatory flag, localized text, every kind of
    /// possible answer, and the employee's stored answer.
    /// </summary>
    public IList<AppraisalSettingDetailQuestionWithNavDto>
        GetLstAppraisalSettingDetailQuestionWithNav(int appraisalSettingDetailCode, int subEvaluationCode,
            int employeeCode, byte evaluationType, byte competencyCategoryType)
    {

        var lstAppraisalSettingDetailQuestion = unitOfWork.AppEmployeeEvaluationRepo
            .GetLstAppraisalSettingDetailQuestion(appraisalSettingDetailCode,
                competencyCategoryType).ToList();

        // Answers are keyed by question template code; two stored answers for the same template
        // would make ToDictionary throw an ArgumentException.
        var employeeAnswers = unitOfWork.AppEmployeeEvaluationRepo.GetLstEmployeeEvaluationSurveyAnswer(
                subEvaluationCode, employeeCode, evaluationType, competencyCategoryType)
            .ToDictionary(x => x.QuestionTemplateCode, x => x.QuestionAnswer);

        // Descriptions and type names follow the current language, while the _Arabic fields are
        // always filled, so both texts reach the client. A question without a stored answer gets
        // null.
        var returnLst = lstAppraisalSettingDetailQuestion.Select(p =>
            new AppraisalSettingDetailQuestionWithNavDto
            {
                AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                AppraisalSettingDetailQuestionCode = p.AppraisalSettingDetailQuestionCode,
                QuestionTemplateCode = p.QuestionTemplates.QuestionTemplateCode,
                QuestionTypeCode = p.QuestionTemplates.QuestionTypeCode,
                QuestionTypeName = HeaderDataProperties.CurrentLanguage == Languages.Arabic
                    ? p.QuestionTemplates.QuestionTypeNavigation.Arabic_Name
                    : p.QuestionTemplates.QuestionTypeNavigation.Name,
                QuestionKind = p.QuestionTemplates.QuestionKind,
                QuestionGrade = p.QuestionGrade,
                IsMandatoryQuestion = p.IsMandatoryQuestion,
                QuestionDescription = HeaderDataProperties.CurrentLanguage == Languages.Arabic
                    ? p.QuestionTemplates.QuestionDescription_Arabic
                    : p.QuestionTemplates.QuestionDescription,
                QuestionDescription_Arabic = p.QuestionTemplates.QuestionDescription_Arabic,
                QuestionTemplate = new QuestionTemplatePMSDto
                {
                    QuestionTemplateCode = p.QuestionTemplates.QuestionTemplateCode,
                    QuestionDescription = p.QuestionTemplates.QuestionDescription,
                    QuestionKind = p.QuestionTemplates.QuestionKind,
                    MultiChoiceAnswers = p.QuestionTemplates.MultiChoiceAnswers.Select(k =>
                        new MultiChoiceAnswerPMSDto
                        {
                            MultiChoiceAnswerCode = k.MultiChoiceAnswerCode,
                            AnswerDescription = HeaderDataProperties.CurrentLanguage ==
                                                Languages.Arabic
                                ? k.AnswerDescription_Arabic
                                : k.AnswerDescription,
                            AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                            IsTrue = k.IsTrue
                        }).ToList(),
                    RatingAnswers = p.QuestionTemplates.RatingAnswers.Select(k =>
                        new RatingAnswerPMSDto
                        {
                            RatingAnswerCode = k.RatingAnswerCode,
                            QuestionTemplateCode = k.QuestionTemplateCode,
                            RatingNumber = k.RatingNumber,
                            RatingSymbolIcon = k.RatingSymbolIcon
                        }).ToList(),
                    RankingAnswers = p.QuestionTemplates.RankingAnswers.Select(k =>
                        new RankingAnswerPMSDto
                        {
                            RankingAnswerCode = k.RankingAnswerCode,
                            QuestionTemplateCode = k.QuestionTemplateCode,
                            AnswerDescription = k.AnswerDescription,
                            AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                            RankingAnswerCorrect = k.RankingAnswerCorrect
                        }).ToList()
                },
                QuestionAnswer = employeeAnswers.ContainsKey(p.QuestionTemplates.QuestionTemplateCode)
                    ? employeeAnswers[p.QuestionTemplates.QuestionTemplateCode]
                    : null
            }).OrderBy(x => x.QuestionTypeCode).ToList();

        return returnLst;
    }

    /// <summary>
    /// Grades and stores a batch of survey answers, commits once, and returns the commit's result.
    /// Each answer's IsTrue is computed from the stored correct answers. AnswerGrade keeps the
    /// submitted value only when the answer is correct, so a wrong or unparseable answer is saved
    /// with grade 0.
    /// </summary>
    public int SaveEmployeeEvaluationSurveyAnswer(List<EmployeeEvaluationSurveyAnswerDto> questionLst)
    {
        unitOfWork.LogData = LogData;
        foreach (var model in questionLst)
        {
            // Any failure while grading, mapping or saving one answer is rethrown as a
            // CustomException carrying only the message, and the loop stops. Answers saved before
            // it are not committed by this method.
            try
            {
                model.IsTrue = EvaluateAnswer(model);
                model.AnswerGrade = model.IsTrue.GetValueOrDefault() ? model.AnswerGrade : 0;

                var questionSurveyAnswerEntity =
                    mapper.Map<EmployeeEvaluationSurveyAnswer>(model);

                unitOfWork.AppEmployeeEvaluationRepo.SaveEmployeeEvaluationSurveyAnswer(
                    questionSurveyAnswerEntity);
            }
            catch (Exception err)
            {
                throw new CustomException(err.Message);
            }
        }

        return unitOfWork.Commit();
    }

    /// <summary>
    /// Dispatches on the question type. A null QuestionTypeCode throws on .Value, and the caller
    /// rewraps that. Types without a checker here are graded false and stored with grade 0.
    /// </summary>
    private bool EvaluateAnswer(EmployeeEvaluationSurveyAnswerDto model)
    {
        switch ((QuestionTypes)model.QuestionTypeCode.Value)
        {
            case QuestionTypes.ClosedQuestion:
                return EvalClosed(model);
            case QuestionTypes.NumRangeQuestion:
                return EvalNumRange(model);
            case QuestionTypes.DateRangeQuestion:
                return EvalDateRange(model);
            case QuestionTypes.MultiChoiceQuestion:
                return EvalMultiChoice(model);
            case QuestionTypes.RankingQuestions:
                return EvalRanking(model);
        }

        return false;
    }

    /// <summary>
    /// The answer must be an integer equal to a stored closed answer value of the template; text
    /// that does not parse is graded wrong.
    /// </summary>
    private bool EvalClosed(EmployeeEvaluationSurveyAnswerDto model)
    {
        if (!int.TryParse(model.QuestionAnswer, out var answer))
        {
            return false;
        }

        return IsClosedAnswerCorrect(model.QuestionTemplateCode, answer);
    }

    private bool IsClosedAnswerCorrect(int questionTemplateCode, int answer)
    {
        var isTrue = unitOfWork.PerformanceSysCommonRepo.GetClosedAnswer()
            .Any(p => p.QuestionTemplateCode == questionTemplateCode && p.AnswerValue == answer);

        return isTrue;
    }

    /// <summary>
    /// Both bounds are inclusive: with a stored range of 10 to 20, answers 10 and 20 are correct
    /// and 21 is not. A template with several ranges accepts an answer inside any one of them.
    /// </summary>
    private bool EvalNumRange(EmployeeEvaluationSurveyAnswerDto model)
    {
        if (!int.TryParse(model.QuestionAnswer, out var answer))
        {
            return false;
        }

        return IsNumRangeAnswerCorrect(model.QuestionTemplateCode, answer);
    }

    private bool IsNumRangeAnswerCorrect(int questionTemplateCode, int answer)
    {
        var isTrue = unitOfWork.PerformanceSysCommonRepo.GetNumRangeAnswers().Any(p =>
            p.QuestionTemplateCode == questionTemplateCode && answer >= p.FromNumber &&
            answer <= p.ToNumber);
        return isTrue;
    }

    /// <summary>
    /// DateTime.TryParse uses the current culture, so the accepted text format follows the server's
    /// culture. The range check below is inclusive at both ends.
    /// </summary>
    private bool EvalDateRange(EmployeeEvaluationSurveyAnswerDto model)
    {
        if (!DateTime.TryParse(model.QuestionAnswer, out var answer))
        {
            return false;
        }

        return IsDateRangeAnswerCorrect(model.QuestionTemplateCode, answer);
    }

    private bool IsDateRangeAnswerCorrect(int questionTemplateCode, DateTime answer)
    {
        var isTrue = unitOfWork.PerformanceSysCommonRepo.GetDateRangeAnswers().Any(p =>
            p.QuestionTemplateCode == questionTemplateCode && answer >= p.FromDate &&
            answer <= p.ToDate);
        return isTrue;
    }

    /// <summary>
    /// The answer is a single choice code. It is correct only when that choice belongs to the
    /// template and has IsTrue set; a comma-separated selection does not parse and counts as wrong.
    /// </summary>
    private bool EvalMultiChoice(EmployeeEvaluationSurveyAnswerDto model)
    {
        if (!int.TryParse(model.QuestionAnswer, out var answer))
        {
            return false;
        }

        return IsMultiChoiceAnswerCorrect(model.QuestionTemplateCode, answer);
    }

    private bool IsMultiChoiceAnswerCorrect(int questionTemplateCode, int answer)
    {
        var isTrue = unitOfWork.PerformanceSysCommonRepo.GetMultiChoiceAnswer().Any(p =>
            p.QuestionTemplateCode == questionTemplateCode && p.MultiChoiceAnswerCode == answer &&
            p.IsTrue);
        return isTrue;
    }

    /// <summary>
    /// The answer is a comma-separated list of ranking answer codes in the chosen order. Pieces
    /// that do not parse become -1 and are dropped, so "12,x,11" is read as 12, 11. A null answer
    /// becomes an empty list.
    /// </summary>
    private bool EvalRanking(EmployeeEvaluationSurveyAnswerDto model)
    {
        var ansSelected = (model.QuestionAnswer ?? "")
            .Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(x => int.TryParse(x, out int v) ? v : -1)
            .Where(v => v != -1).ToList();

        return IsRankingAnswerCorrect(model.QuestionTemplateCode, ansSelected);
    }

    /// <summary>
    /// The expected order is the template's answer codes sorted by RankingAnswerCorrect. Code 11
    /// ranked 2 and code 12 ranked 1 give 12, 11, so the answer "12,11" is correct while "11,12",
    /// "12" and "12,11,13" are not. The length and every position must match.
    /// </summary>
    private bool IsRankingAnswerCorrect(int questionTemplateCode, List<int> answers)
    {
        var ansSelected = unitOfWork.PerformanceSysCommonRepo.GetRankingAnswer().Where(p =>
                p.QuestionTemplateCode == questionTemplateCode)
            .OrderBy(p => p.RankingAnswerCorrect)
            .Select(p => p.RankingAnswerCode).ToList();

        if (ansSelected.Count != answers.Count)
        {
            return false;
        }

        for (var i = 0; i < ansSelected.Count; i++)
        {
            if (ansSelected[i] != answers[i])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// New type evaluations for every competency setting of the appraisal setting detail, each
    /// holding one competency evaluation per type setting, so any type setting saved later finds
    /// its row whichever evaluator (type) saves first.
    /// </summary>
    private List<CompetencyTypeEvaluation> GetprepareCompetencyTypeEvaluation(
        CompetencyEvaluationMasterSaveDto competencyEvaluation, int actionBy, DateTime dateTime, byte type)
    {
        // The settings are loaded with their type settings, and the new entities are built in
        // memory; the database assigns their codes when the caller commits.
        return unitOfWork.CompetencySettingRepo.GetAllQueryable()
            .Where(p => p.AppraisalSettingDetailCode == competencyEvaluation.AppraisalSettingDetailCode)
            .Include(p => p.CompetencyTypeSettings)
            .ToList()
            .Select(p => new CompetencyTypeEvaluation
            {
                CompetencySettingCode = p.CompetencySettingCode,
                CompetencyTypeCode = p.CompetencyTypeCode,
                RouleCode = p.CompetencyRuleCode,
                Weight = p.Weight,
                CreatedBy = actionBy,
                CreationDate = dateTime,
                CompetencyEvaluations = p.CompetencyTypeSettings.Select(t => new CompetencyEvaluation
                {
                    CompetencyTypeSettingCode = t.CompetencyTypeSettingCode,
                    CompetencyCode = t.CompetencyCode,
                    Weight = t.Weight
                }).ToList()
            }).ToList();
    }

    /// <summary>
    /// Builds the evaluation header for a user viewing another employee. It lists only type
    /// settings with an evaluation type 2 detail that the user reaches through a manager hierarchy
    /// or as a named manager user. A user with no employee is passed on as employee code 0.
    /// </summary>
    public CompetencyEvaluationMasterDto GetEmployeeCompetencyTypeEvaluation(int appraisalSettingDetailCode, int periodCode,
        int employeeCode, int userCode, int competencyCategoryType)
    {
        var curentEmployeeCode = unitOfWork.SecurityUserRepo.GetAllQueryable()
            .Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).FirstOrDefault();
        var detailsQueryable = unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
            .Where(p => p.EvaluationTypeCode == 2)
            .Where(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == appraisalSettingDetailCode);
        // With no type 2 details under the detail, the list is empty; the result still carries the
        // employee header and percentages, but no competency types.
        var typeSettingCodes = detailsQueryable.Any()
            ? GetListCompetencyTypeSettingCode(userCode, curentEmployeeCode.GetValueOrDefault(), employeeCode, detailsQueryable)
            : [];
        return GetCompetencyTypeEvaluation(appraisalSettingDetailCode, periodCode, employeeCode, typeSettingCodes, 2, competencyCategoryType);
    }

    /// <summary>
    /// Returns, for one competency setting, the type settings this user may evaluate for the
    /// employee. Each has its eligible elements and the user's own saved result and comment. An
    /// empty list is returned when the user has no employee or the setting has no type 2 details.
    /// </summary>
    public List<CompetencyEvaluationDto> GetEmployeeCompetencyEvaluation(int competencySettingCode, int employeeCode,
        int userCode, int periodCode)
    {
        var curentEmployeeCode = unitOfWork.SecurityUserRepo.GetAllQueryable()
            .Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).FirstOrDefault();
        var detailsQueryable = unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
            .Where(p => p.EvaluationTypeCode == 2)
            .Where(p => p.CompetencyTypeSetting.CompetencySettingCode == competencySettingCode);
        if (curentEmployeeCode == null || !detailsQueryable.Any())
        {
            return new List<CompetencyEvaluationDto>();
        }

        // isgetcompetency is true, so the hierarchy route is limited to this competency setting.
        var typeSettingCodes = GetListCompetencyTypeSettingCode(userCode, curentEmployeeCode.Value, employeeCode, detailsQueryable, true);
        var subEvaluationCode = unitOfWork.CompetencySettingRepo.GetAllQueryable()
            .Where(p => p.CompetencySettingCode == competencySettingCode)
            .Select(p => p.AppraisalSettingDetail.SubEvaluationCode).FirstOrDefault();
        // The user's saved rows are matched by employee, sub-evaluation and period. The include
        // brings each row's evaluation, so its type setting code can be compared in memory below.
        var savedEmpElementEvaluations = unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode == employeeCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.SubEvaluationCode == subEvaluationCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == periodCode)
            .SelectMany(p => p.CompetencyElementEvaluations)
            .Where(p => p.EvaluationBy == userCode)
            .Include(p => p.CompetencyEvaluation)
            .ToList();
        var competencyTypeSettings = unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable()
            .Where(p => typeSettingCodes.Contains(p.CompetencyTypeSettingCode)).ToList();
        var listCompetencyElementCode = GetEmployeeCompetencyElementCodesForEvaluation(employeeCode, competencyTypeSettings);
        // The lock flag is computed once from all of the user's saved rows for this setting and
        // copied onto every returned type setting. The first type 2 detail only serves to reach
        // the appraisal setting detail.
        var isSubmited = CheckIsSubmited(employeeCode, periodCode, savedEmpElementEvaluations, detailsQueryable.First());

        return competencyTypeSettings.Select(x =>
        {
            // Elements without a saved row by this user show the default result and a null
            // comment.
            var saved = savedEmpElementEvaluations.Where(y => y.CompetencyEvaluation.CompetencyTypeSettingCode == x.CompetencyTypeSettingCode).ToList();
            return new CompetencyEvaluationDto
            {
                CompetencyTypeSettingCode = x.CompetencyTypeSettingCode,
                CompetencyName = HeaderDataProperties.IsArabicLanguage ? x.Competency.Arabic_Name : x.Competency.Name,
                DegreeMandatoryComment = x.CompetencyTypeSettingDetails.FirstOrDefault(p => p.EvaluationTypeCode == 2)?.DegreeMandatoryComment,
                IsSubmited = isSubmited,
                CompetencyElementEvaluationList = x.Competency.CompetencyElementCompetencies
                    .Where(z => listCompetencyElementCode.Contains(z.CompetencyElementCode))
                    .Select(z => new CompetencyElementEvaluationDto
                    {
                        ElementCode = z.CompetencyElementCode,
                        ElementName = HeaderDataProperties.IsArabicLanguage ? z.CompetencyElement.Arabic_Name : z.CompetencyElement.Name,
                        Description = HeaderDataProperties.IsArabicLanguage ? z.CompetencyElement.DescriptionAr : z.CompetencyElement.DescriptionEn,
                        Result = saved.Where(y => y.CompetencyElementCode == z.CompetencyElementCode).Select(y => y.Result).FirstOrDefault(),
                        Comment = saved.Where(y => y.CompetencyElementCode == z.CompetencyElementCode).Select(y => y.Comment).FirstOrDefault()
                    }).ToList()
            };
        }).ToList();
    }

    /// <summary>
    /// Builds the evaluation header with the calling user's own employee as the evaluated employee.
    /// It includes every type setting with an evaluation type 1 detail under the appraisal setting
    /// detail, with no hierarchy check. A user without an employee gets an empty DTO.
    /// </summary>
    public CompetencyEvaluationMasterDto GetCompetencyTypeSelfEvaluation(int appraisalSettingDetailCode, int periodCode,
        DateTime date, int userCode, int competencyCategoryType)
    {
        var curentEmployeeCode = unitOfWork.SecurityUserRepo.GetAllQueryable()
            .Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).FirstOrDefault();
        if (curentEmployeeCode == null)
        {
            return new CompetencyEvaluationMasterDto();
        }

        var typeSettingCodes = unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
            .Where(p => p.EvaluationTypeCode == 1)
            .Where(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == appraisalSettingDetailCode)
            .Select(p => p.CompetencyTypeSettingCode).ToList();
        return GetCompetencyTypeEvaluation(appraisalSettingDetailCode, periodCode, curentEmployeeCode.Value, typeSettingCodes, 1, competencyCategoryType);
    }

    /// <summary>
    /// The employee's header and the competency types (one per competency setting) that hold any
    /// of the given type settings, with the self and manager percentages.
    /// </summary>
    private CompetencyEvaluationMasterDto GetCompetencyTypeEvaluation(int appraisalSettingDetailCode, int periodCode,
        int employeeCode, List<int> typeSettingCodes, byte evaluationType, int competencyCategoryType)
    {
        // The header name, position and department stay null when the employee is not found.
        var emp = unitOfWork.PerformanceSysCommonRepo
            .GetEmployeeNameAndPositionInfo(new List<int> { employeeCode }, HeaderDataProperties.CurrentLanguage)
            .FirstOrDefault();
        var subEvaluationCode = unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
            .Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode)
            .Select(p => p.SubEvaluationCode).FirstOrDefault();

        // HasEmployeeEvaluationSurveyAnswer is true whenever the question list has any entry,
        // answered or not. The Distinct over setting code and both type names folds several type
        // settings of one competency setting into a single entry.
        var result = new CompetencyEvaluationMasterDto
        {
            EmployeeCode = employeeCode,
            EmployeeName = emp?.EmployeeName,
            PositionName = emp?.PositionName,
            DepartmentName = emp?.DepartmentName,
            AppraisalSettingDetailCode = appraisalSettingDetailCode,
            PeriodCode = periodCode,
            HasEmployeeEvaluationSurveyAnswer = GetLstAppraisalSettingDetailQuestionWithNav(appraisalSettingDetailCode,
                subEvaluationCode, employeeCode, evaluationType, (byte)competencyCategoryType).Any(),
            CompetencyTypeEvaluations = unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable()
                .Where(p => typeSettingCodes.Contains(p.CompetencyTypeSettingCode))
                .Select(p => new { p.CompetencySettingCode, p.CompetencySetting.CompetencyType.Name, p.CompetencySetting.CompetencyType.Arabic_Name })
                .Distinct()
                .ToList()
                .Select(p => new CompetencyTypeEvaluationDto
                {
                    CompetencySettingCode = p.CompetencySettingCode,
                    CompetencyTypeName = HeaderDataProperties.IsArabicLanguage ? p.Arabic_Name : p.Name
                }).ToList()
        };
        // Percentages are filled last, from the employee, detail and period just set on the
        // result.
        CalcManagersAndSelfPercentage(result);
        return result;
    }

    /// <summary>
    /// Returns the type settings of one competency setting that have an evaluation type 1 detail,
    /// evaluated for the calling user's own employee. Each has its eligible elements and the user's
    /// saved result and comment. A user without an employee gets an empty list.
    /// </summary>
    public List<CompetencyEvaluationDto> GetCompetencySelfEvaluation(int competencySettingCode,
        int userCode,
        int periodCode)
    {
        var curentEmployeeCode = unitOfWork.SecurityUserRepo.GetAllQueryable()
            .Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode)
            .FirstOrDefault();

        #region CompetencyTypeSettingDetail

        if (curentEmployeeCode == null)
        {
            return new List<CompetencyEvaluationDto>();
        }

        var CompetencyTypeSettingDetailAsQueryable = unitOfWork.CompetencyTypeSettingDetailRepo
            .GetAllQueryable()
            .Where(p => p.CompetencyTypeSetting.CompetencySettingCode == competencySettingCode)
            .AsQueryable();


        var listCompetencyTypeSettingCode = unitOfWork.CompetencyTypeSettingDetailRepo
            .GetAllQueryable()
            .Where(p => p.EvaluationTypeCode == 1)
            .Where(p => p.CompetencyTypeSetting.CompetencySettingCode == competencySettingCode)
            .Select(p => p.CompetencyTypeSettingCode).ToList();

        var subEvaluationCode = unitOfWork.CompetencySettingRepo.GetAllQueryable()
            .Where(p => p.CompetencySettingCode == competencySettingCode)
            .Select(p => p.AppraisalSettingDetail.SubEvaluationCode).FirstOrDefault();

        // Only rows written by this user are kept, matched to the user's employee, the setting's
        // sub-evaluation and the period.
        var savedEmpElementEvaluations = unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
            .Where(p => p.CompetencyTypeEvaluation != null &&
                        p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation != null &&
                        p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation
                            .EmployeeCode == curentEmployeeCode.GetValueOrDefault() &&
                        p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation
                            .SubEvaluationCode == subEvaluationCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod
                .AppraisalSettingPeriod.AppraisalSettingPeriodCode == periodCode)
            .SelectMany(p => p.CompetencyElementEvaluations)
            .Where(p => p.EvaluationBy == userCode).ToList();

        #endregion

        // Every type setting is loaded, then filtered in memory by the codes selected above.
        var allCompetencyTypeSetting = unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable().ToList();

        var competencyTypeSettings = allCompetencyTypeSetting
            .Where(p => listCompetencyTypeSettingCode.Contains(p.CompetencyTypeSettingCode))
            .ToList();

        var listCompetencyElementCode =
            GetEmployeeCompetencyElementCodesForEvaluation(curentEmployeeCode.GetValueOrDefault(),
                competencyTypeSettings);

        var appraisalSettingDetail = CompetencyTypeSettingDetailAsQueryable.FirstOrDefault();

        var competencyEvaluationList = competencyTypeSettings.Select(x =>
        {
            var evaluationSetting = new CompetencyEvaluationDto();
            evaluationSetting.CompetencyTypeSettingCode = x.CompetencyTypeSettingCode;
            evaluationSetting.CompetencyName =
                HeaderDataProperties.IsArabicLanguage
                    ? x.Competency.Arabic_Name
                    : x.Competency.Name;
            // With no loaded details the value is null; otherwise it comes from the first
            // evaluation type 1 detail, which exists for every type setting selected above.
            evaluationSetting.DegreeMandatoryComment = x.CompetencyTypeSettingDetails.Count > 0
                ? x.CompetencyTypeSettingDetails.Where(p => p.EvaluationTypeCode == 1).FirstOrDefault()
                    .DegreeMandatoryComment
                : null;

            // Once the user has saved any row for a type setting, the list is narrowed to the
            // elements saved then, so elements that became eligible later are not shown. Before
            // the first save, all eligible elements are listed. Results are cast to byte and
            // default to 0, and comments default to null.
            var competencyEvaluation = new CompetencyEvaluationDto
            {
                CompetencyTypeSettingCode = evaluationSetting.CompetencyTypeSettingCode,
                CompetencyName = evaluationSetting.CompetencyName,
                DegreeMandatoryComment = evaluationSetting.DegreeMandatoryComment,
                CompetencyElementEvaluationList = x.Competency.CompetencyElementCompetencies
                    .Where(z => listCompetencyElementCode.Contains(z.CompetencyElementCode))
                    .WhereIf(
                        savedEmpElementEvaluations.Any(y =>
                            y.CompetencyEvaluation.CompetencyTypeSettingCode ==
                            x.CompetencyTypeSettingCode), z =>
                            savedEmpElementEvaluations.ToList().Where(y =>
                                    y.CompetencyEvaluation.CompetencyTypeSettingCode ==
                                    x.CompetencyTypeSettingCode)
                                .Select(y => y.CompetencyElementCode)
                                .Contains(z.CompetencyElementCode))
                    .Select(z => new CompetencyElementEvaluationDto
                    {
                        ElementCode = z.CompetencyElementCode,
                        ElementName = HeaderDataProperties.IsArabicLanguage
                            ? z.CompetencyElement.Arabic_Name
                            : z.CompetencyElement.Name,

                        Description = HeaderDataProperties.IsArabicLanguage
                            ? z.CompetencyElement.DescriptionAr
                            : z.CompetencyElement.DescriptionEn,
                        Result = savedEmpElementEvaluations
                            .Where(y => y.CompetencyEvaluation.CompetencyTypeSettingCode ==
                                        x.CompetencyTypeSettingCode)
                            .Where(y => y.CompetencyElementCode == z.CompetencyElementCode)
                            .Select(y => (byte)y.Result)
                            .FirstOrDefault(),
                        Comment = savedEmpElementEvaluations.Count > 0
                            ? savedEmpElementEvaluations
                                  .Where(y => y.CompetencyEvaluation.CompetencyTypeSettingCode ==
                                              x.CompetencyTypeSettingCode)
                                  .Where(y => y.CompetencyElementCode == z.CompetencyElementCode)
                                  .Select(y => y.Comment).FirstOrDefault()
                              ?? null
                            : null
                    }).ToList()
            };
            return competencyEvaluation;
        }).ToList();

        return competencyEvaluationList;
    }
}
