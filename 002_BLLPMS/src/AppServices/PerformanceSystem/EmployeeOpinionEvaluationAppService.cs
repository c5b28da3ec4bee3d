/*
 * Serves the employee side of a competency approval. It lists the approvals waiting for the
 * signed-in employee's opinion, prepares one approval with its evaluators, shows each evaluator's
 * element results and saves the employee's opinion per element. Saving writes the element opinions
 * and approval states through the shared unit of work, commits once, and only then mails the
 * evaluators whose elements were returned. Mails go through SendMailAndNotf, which fills a Razor
 * template from the appraisal setting detail, the period and the employee and hands it to
 * PMSHelper.SendMail. LogData and SendMailData are passed on exactly as the caller set them.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods;

namespace BLL.PMS.AppServices.PerformanceSystem;

/// <summary>
/// Does all data access through the injected unit of work and uses AutoMapper only to turn the
/// stored email template into a DTO. Between calls it holds nothing but the two settable
/// properties.
/// </summary>
public class EmployeeOpinionEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper) : IEmployeeOpinionEvaluationAppService, ILogData, ISendMailData
{
    private readonly IMapper _mapper = mapper;
    private readonly IUnitOfWork _unitOfWork = unitOfWork;
    /// <summary>
    /// Set by the caller through ILogData; SaveEmployeeOpinion copies it onto the unit of work
    /// before any edit.
    /// </summary>
    public LogData LogData { get; set; }
    /// <summary>
    /// Set through ISendMailData and passed unchanged to PMSHelper.SendMail for every mail this
    /// class sends.
    /// </summary>
    public SharedKernel.Global.SendEmailSetting.SendMailData SendMailData { get; set; }


    /// <summary>
    /// Returns grid rows for the employee linked to search.UserCode, limited to approvals with
    /// Status 1 and EmpOpinionStatus 1. Quick search text matches evaluation or sub-evaluation
    /// names in either language; without it, the optional appraisal setting code filter applies.
    /// </summary>
    public List<EmployeeOpinionGridDto> GetAllSearch(CompetencyApprovalSearchDto search)
    {
        // The user code is mapped to an employee code, so only that employee's own approvals are
        // listed.
        var currentEmployeeCode = _unitOfWork.SecurityUserRepo.GetEmployeeCodByUserCod(search.UserCode);
        var query = _unitOfWork.CompetencyApprovalRepo.GetAllQueryable()
                .Where(p => p.Status == 1)
                .Where(p => p.EmpOpinionStatus == 1)
                .Where(p => p.EmployeeCode == currentEmployeeCode)
                .AsQueryable();
        // Quick search and the appraisal setting filter exclude each other. When IsQuickSearch is
        // set with non-empty text, SerchAppraisalSettingCode is ignored; otherwise the text is
        // ignored.
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            query = query.WhereIf((search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch)), (p => p.AppraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                        p.AppraisalSettingDetail.AppraisalSetting.Evaluation.Name.Contains(search.SrchQuickSearch) ||
                        p.AppraisalSettingDetail.SubEvaluation.Name.Contains(search.SrchQuickSearch) ||
                        p.AppraisalSettingDetail.SubEvaluation.Arabic_Name.Contains(search.SrchQuickSearch)));
        else
            query = query.WhereIf(search.SerchAppraisalSettingCode.HasValue, (p => p.AppraisalSettingDetail.AppraisalSettingCode == search.SerchAppraisalSettingCode));
        // Each name column takes the Arabic or the default name from the current request language,
        // so the same approval shows different names per language.
        var lst = query
                .Select(p => new EmployeeOpinionGridDto
                {
                    CompetencyApprovalCode = p.CompetencyApprovalCode,
                    SubEvaluationCode = p.AppraisalSettingDetail.SubEvaluationCode,
                    SubEvaluationName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.AppraisalSettingDetail.SubEvaluation.Arabic_Name : p.AppraisalSettingDetail.SubEvaluation.Name,
                    EvaluationName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.AppraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name : p.AppraisalSettingDetail.AppraisalSetting.Evaluation.Name,
                    AppraisalSettingPeriodName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.AppraisalSettingPeriod.Arabic_Name : p.AppraisalSettingPeriod.Name,
                    AppraisalSettingPeriodCode = p.AppraisalSettingPeriod.AppraisalSettingPeriodCode,
                    Year = p.AppraisalSettingDetail.AppraisalSetting.PYear,
                    EmployeeName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                    EmployeeCode = p.EmployeeCode,
                })
            .ToList();
        // Both branches return a list and never null; an empty query gives an empty list.
        return !lst.Any() ? [] : lst;
    }

    /// <summary>
    /// Returns the evaluation, sub-evaluation and period names of one approval, plus the users who
    /// evaluated any of its elements. An unknown code gives an empty DTO rather than an error.
    /// </summary>
    public EmployeeOpinionPrepareDto GetPrepareEmployeeOpinion(int competencyApprovalCode)
    {
        // The includes load the navigations that the returned names read, because the entity is
        // used in memory after FirstOrDefault.
        var competencyApproval = _unitOfWork.CompetencyApprovalRepo.GetAllQueryable()
            .Include(p => p.AppraisalSettingDetail).ThenInclude(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation)
            .Include(p => p.AppraisalSettingDetail).ThenInclude(p => p.SubEvaluation)
            .Include(p => p.AppraisalSettingPeriod)
            .FirstOrDefault(p => p.CompetencyApprovalCode == competencyApprovalCode);
        if (competencyApproval == null)
            return new EmployeeOpinionPrepareDto();
        var isArabic = HeaderDataProperties.IsArabicLanguage;
        // Finds evaluators by matching the approval's employee, sub-evaluation and period against
        // competency evaluations, then collecting the distinct EvaluationBy of their elements. For
        // example, elements evaluated by users 7, 7 and 9 give [7, 9].
        var evaluatorCodes = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode == competencyApproval.EmployeeCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.SubEvaluationCode == competencyApproval.AppraisalSettingDetail.SubEvaluationCode)
            .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == competencyApproval.AppraisalSettingPeriodCode)
            .SelectMany(p => p.CompetencyElementEvaluations)
            .Select(p => p.EvaluationBy)
            .Distinct()
            .ToList();
        // EvaluationBy values are matched to SecurityUserCode, so ListEvaluators holds one entry
        // per distinct evaluator that exists as a security user.
        return new EmployeeOpinionPrepareDto
        {
            EvaluationName = isArabic ? competencyApproval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name : competencyApproval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Name,
            SubEvaluationName = isArabic ? competencyApproval.AppraisalSettingDetail.SubEvaluation.Arabic_Name : competencyApproval.AppraisalSettingDetail.SubEvaluation.Name,
            PeriodName = isArabic ? competencyApproval.AppraisalSettingPeriod.Arabic_Name : competencyApproval.AppraisalSettingPeriod.Name,
            ListEvaluators = _unitOfWork.SecurityUserRepo.GetAllQueryable()
                .Where(p => evaluatorCodes.Contains(p.SecurityUserCode))
                .Select(p => new SecurityUserDto { SecurityUserCode = p.SecurityUserCode, Name = p.Name, Arabic_Name = p.Arabic_Name })
                .ToList()
        };
    }

    /// <summary>
    /// An opinion of ApproveStatus.Return on any element sends the approval back to its evaluators
    /// (Status Open) and mails them; otherwise the approval goes on to its signatures.
    /// </summary>
    public void SaveEmployeeOpinion(List<EmployeeOpinionEvaluationSaveDto> listEmployeeOpinion, DateTime date, int actionBy)
    {
        // The unit of work receives this service's LogData before any Edit or Commit below.
        _unitOfWork.LogData = LogData;
        // All affected elements are loaded in one query, then matched in memory to each input
        // item.
        var elementCodes = listEmployeeOpinion.Select(p => p.CompetencyElementEvaluationCode).ToList();
        var elements = _unitOfWork.CompetencyElementEvaluationRepo.GetAllQueryable()
            .Where(p => elementCodes.Contains(p.CompetencyElementEvaluationCode))
            .ToList();
        foreach (var item in listEmployeeOpinion)
        {
            var element = elements.FirstOrDefault(p => p.CompetencyElementEvaluationCode == item.CompetencyElementEvaluationCode);
            // An element code not found in the database is skipped here. Its opinion still counts
            // when the approval's returned elements are gathered below.
            if (element == null)
                continue;
            element.EmployeeOpinionStatus = item.Opinion;
            element.EmployeeComment = item.Comment;
            _unitOfWork.CompetencyElementEvaluationRepo.Edit(element.CompetencyElementEvaluationCode, element);
        }

        // Maps each approval code to the distinct evaluators whose elements were returned.
        // Approvals with no returned element get no entry and no mail.
        var refusedEvaluators = new Dictionary<int, List<int>>();
        // Each approval is updated once, however many of its elements appear in the input.
        foreach (var approvalCode in listEmployeeOpinion.Select(p => p.CompetencyApprovalCode).Distinct())
        {
            // First throws if the approval code does not exist, which ends the save before Commit
            // is reached.
            var approval = _unitOfWork.CompetencyApprovalRepo.GetAllQueryable().First(p => p.CompetencyApprovalCode == approvalCode);
            // Collects the element codes whose opinion equals ApproveStatus.Return, scoped to this
            // approval.
            var refusedCodes = listEmployeeOpinion.Where(p => p.CompetencyApprovalCode == approvalCode && p.Opinion == (byte)ApproveStatus.Return)
                .Select(p => p.CompetencyElementEvaluationCode).ToList();
            // Every approval in the input is marked ActionTaken with the given date and modifier,
            // whether or not anything was returned.
            approval.EmpOpinionStatus = (byte)CompetencyApprovalEmpOpinionStatus.ActionTaken;
            approval.OpinionDate = date;
            approval.Audit = new CreateModify { ModifiedBy = actionBy, ModificationDate = date };
            // One returned element is enough to reopen the whole approval; with none, Status is
            // left as it was.
            if (refusedCodes.Any())
            {
                approval.Status = (byte)CompetencyApprovalStatus.Open;
                // Evaluators come from the loaded elements, so a returned code missing from the
                // database reopens the approval but adds no evaluator. For example, returns on two
                // elements both evaluated by user 7 give [7].
                refusedEvaluators[approvalCode] = elements.Where(p => refusedCodes.Contains(p.CompetencyElementEvaluationCode)).Select(p => p.EvaluationBy).Distinct().ToList();
            }
            _unitOfWork.CompetencyApprovalRepo.Edit(approval);
        }
        // A single commit covers all element and approval edits, so they are saved together and
        // before any mail is sent.
        _unitOfWork.Commit();

        // Mailing runs after the commit, so a mail failure cannot undo the saved opinions. Each
        // evaluator of a reopened approval gets one mail, using the evaluator template and link.
        foreach (var refused in refusedEvaluators)
        {
            // The approval is read again only for the period, setting detail and employee codes
            // that the mail needs.
            var approval = _unitOfWork.CompetencyApprovalRepo.GetAllQueryable().First(p => p.CompetencyApprovalCode == refused.Key);
            refused.Value.ForEach(evaluator => SendMailAndNotf(approval.AppraisalSettingPeriodCode, approval.AppraisalSettingDetailCode, approval.EmployeeCode, evaluator, actionBy, true));
        }
    }

    /// <summary>
    /// Lists one evaluator's element results for the approval. It uses the same employee,
    /// sub-evaluation and period matching as GetPrepareEmployeeOpinion, plus EvaluationBy equal to
    /// the evaluator, and names follow the request language.
    /// </summary>
    public List<EmpOpinionCompetencyEvaluationDetailDto> GetCompetenciesEmlements(int competencyApprovalCode, int evaluator)
    {
        // The query below reads this approval's employee, sub-evaluation and period codes
        // directly.
        var competencyApproval = _unitOfWork.CompetencyApprovalRepo.GetAllQueryable()
                                                                  .Where(p => p.CompetencyApprovalCode == competencyApprovalCode)
                                                                  .FirstOrDefault();
        var query = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
                                           .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode == competencyApproval!.EmployeeCode)
                                           .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.SubEvaluationCode == competencyApproval.AppraisalSettingDetail.SubEvaluationCode)
                                           .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == competencyApproval.AppraisalSettingPeriodCode)
                                           .SelectMany(p => p.CompetencyElementEvaluations)
                                           .Where(p => p.EvaluationBy == evaluator)
                                           .Select(p => new EmpOpinionCompetencyEvaluationDetailDto
                                           {
                                               CompetencySettingCode = p.CompetencyEvaluation.CompetencyTypeEvaluation.CompetencySettingCode,
                                               CompetencyTypeName = HeaderDataProperties.IsArabicLanguage ? p.CompetencyEvaluation.CompetencyTypeEvaluation.CompetencyType.Arabic_Name : p.CompetencyEvaluation.CompetencyTypeEvaluation.CompetencyType.Name,
                                               CompetencyName = HeaderDataProperties.IsArabicLanguage ? p.CompetencyEvaluation.Competency.Arabic_Name : p.CompetencyEvaluation.Competency.Name,
                                               CompetencyTypeSettingCode = p.CompetencyEvaluation.CompetencyTypeSettingCode,
                                               CompetencyElementEvaluationCode = p.CompetencyElementEvaluationCode,
                                               ElementName = HeaderDataProperties.IsArabicLanguage ? p.CompetencyElement.Arabic_Name : p.CompetencyElement.Name,
                                               Result = p.Result

                                           });
        return query.ToList();
    }

    /// <summary>
    /// Mails and notifies one security user about an approval. isToEvaluator chooses both the
    /// template that GetEmailTemplate builds and the page the notification links to.
    /// </summary>
    public void SendMailAndNotf(int periodCode, int appraisalSettingDetailCode, int employeeCode, int sentToUserCode, int actionBy, bool isToEvaluator)
    {
        var emailTemplateDto = GetEmailTemplate(periodCode, appraisalSettingDetailCode, employeeCode, isToEvaluator);
        var notfToEmployee = _unitOfWork.SecurityUserRepo.GetById(sentToUserCode);
        // The recipient is read as a security user and wrapped in a one-item employee list; a user
        // without an employee code gets 0.
        EmployeeDto sentTo = new() { EMail = notfToEmployee.Email, Name = notfToEmployee.Name, Arabic_Name = notfToEmployee.Arabic_Name, EmployeeCode = notfToEmployee.EmployeeCode.GetValueOrDefault() };
        List<EmployeeDto> sentToLst = [sentTo];
        // The employee evaluation page is the default link; mails to evaluators link to the
        // competency approval signature page instead.
        var notificationLink = "/PMS/EmployeeEvaluation/Index";
        if (isToEvaluator)
            notificationLink = "/PMS/CompetencyApprovalSignature/Index";
        // The setting detail code and the flag true are passed through to PMSHelper.SendMail
        // together with the recipient list.
        PMSHelper.SendMail(_unitOfWork, emailTemplateDto, actionBy, sentToLst, SendMailData, appraisalSettingDetailCode, true, notificationLink);
    }
    /// <summary>
    /// Loads the setting detail with its evaluation, sub-evaluation and period details, and picks
    /// the period detail matching periodCode. It then fills the chosen template's Razor body with
    /// names and dates from those and from the employee.
    /// </summary>
    private EmailTemplateDto GetEmailTemplate(int periodCode, int appraisalSettingDetailCode, int employeeCode, bool isToEvaluator)
    {
        var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                                                                            .Include(p => p.AppraisalSetting)
                                                                            .ThenInclude(p => p.Evaluation)
                                                                            .Include(p => p.SubEvaluation)
                                                                            .Include(p => p.AppraisalSettingPeriodDetails)
                                                                            .ThenInclude(p => p.AppraisalSettingPeriod)
                                                                            .Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode)
                                                                            .FirstOrDefault();
        // The period detail comes from the already included collection, so no extra query runs.
        var appraisalSettingPeriodDetail = appraisalSettingDetail!.AppraisalSettingPeriodDetails.Where(p => p.AppraisalSettingPeriodCode == periodCode).FirstOrDefault();
        var employee = _unitOfWork.EmployeeRepo.GetById(employeeCode);
        // Evaluator mails and other mails use different stored template codes.
        var templateCode = isToEvaluator ? 507 : 502;
        var template = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(templateCode);
        var template2Send = _mapper.Map<EmailTemplateDto>(template);
        // Both branches fill the same set of values; only the model type given to RazorParse
        // differs, matching the template chosen above.
        if (isToEvaluator)
        {
            EmployeeOpinionRefusedFields fields = GetEmployeeOpinionRefusedFields(appraisalSettingDetail, appraisalSettingPeriodDetail!, employee);
            template2Send.Body = template2Send.Body.RazorParse(fields);
        }
        else
        {
            CompetencySignatureFields fields = GetCompetencySignatureFields(appraisalSettingDetail, appraisalSettingPeriodDetail!, employee);
            template2Send.Body = template2Send.Body.RazorParse(fields);
        }
        return template2Send;
    }

    /// <summary>
    /// Copies the names in both languages, the year and the competency date range into the model
    /// for the evaluator template.
    /// </summary>
    private static EmployeeOpinionRefusedFields GetEmployeeOpinionRefusedFields(
                                                                                AppraisalSettingDetail appraisalSettingDetail,
                                                                                AppraisalSettingPeriodDetail period,
                                                                                Employee employee)
    {
        // A null competency date prints as 0001-01-01, because GetValueOrDefault yields
        // DateTime.MinValue before it is formatted as yyyy-MM-dd.
        var fields = new EmployeeOpinionRefusedFields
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
        return fields;
    }

    /// <summary>
    /// Builds the same values as GetEmployeeOpinionRefusedFields, into the model type used for the
    /// non-evaluator template.
    /// </summary>
    private static CompetencySignatureFields GetCompetencySignatureFields(
                                                                            AppraisalSettingDetail appraisalSettingDetail,
                                                                            AppraisalSettingPeriodDetail period,
                                                                            Employee employee)
    {
        var fields = new CompetencySignatureFields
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
        return fields;
    }

}
