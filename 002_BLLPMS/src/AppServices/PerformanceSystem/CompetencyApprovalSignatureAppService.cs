/*
 * Serves the people who sign competency approvals. It lists a user's signature rows for a grid and
 * builds the header of one signature with its competency types. It averages element results per
 * competency and records an approve or return decision. SaveSignature writes the decision and
 * commits it. It then looks up the signer on the neighbouring step and mails them through
 * SendMailAndNotfToFirstApprovalInTrack, whose body comes from GetEmailTemplate. All data access
 * goes through the shared unit of work, and HeaderDataProperties decides whether Arabic or English
 * names are returned.
 */
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DALTATO.ExtensionMethods;
using DALTATO.Exceptions;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories;
using DAL.PMS;
using AutoMapper;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    /// <summary>
    /// The two property-based interfaces are satisfied by LogData and SendMailData, which are
    /// public and settable and are never assigned inside this class.
    /// </summary>
    public class CompetencyApprovalSignatureAppService : ICompetencyApprovalSignatureAppService, ILogData, ISendMailData
    {
        private readonly IMapper _mapper;

        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        public LogData LogData { get; set; }
        /// <summary>
        /// Handed unchanged to PMSHelper.SendMail, so whatever the caller put here before
        /// SaveSignature or SendMailAndNotfToFirstApprovalInTrack runs is what the mail helper
        /// receives.
        /// </summary>
        public SendMailData SendMailData { get; set; }

        /// <summary>
        /// Stores the injected unit of work and mapper without checking them; every method depends
        /// on both.
        /// </summary>
        public CompetencyApprovalSignatureAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Builds the signer's grid: a base filter, then either a text search or code filters, then
        /// a language-aware projection executed in a single query.
        /// </summary>
        public List<CompetencyApprovalGridDto> GetAllSearch(CompetencyApprovalSearchDto search)
        {
            #region args
            // A row must belong to search.UserCode, and its approval's EmpOpinionStatus must not
            // be 1. Pending rows also need Approved 0, Turn 0 and approval Status 1, while
            // approved rows need Approved 1. If both MySignPending and MySignApproved are false,
            // nothing matches and an empty list comes back.
            var competencyApprovalSignatures =
                _unitOfWork.CompetencyApprovalRepo.GetApprovalSignatureQueryable()
                .Where(p => p.UserCode == search.UserCode)
                .Where(p => p.CompetencyApproval.EmpOpinionStatus != 1)
                .Where(p => search.MySignPending && p.Approved == 0 && p.Turn == 0 && p.CompetencyApproval.Status == (byte)1
                || search.MySignApproved && p.Approved == 1)
                .AsQueryable();

            // Quick search matches the text against the evaluation and sub-evaluation names in
            // both languages. In this branch the setting-code and sub-evaluation-code filters are
            // not applied.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                competencyApprovalSignatures = competencyApprovalSignatures.AsQueryable().WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p =>
                   (p.CompetencyApproval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.CompetencyApproval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Name.Contains(search.SrchQuickSearch) ||
                    p.CompetencyApproval.AppraisalSettingDetail.SubEvaluation.Name.Contains(search.SrchQuickSearch) ||
                    p.CompetencyApproval.AppraisalSettingDetail.SubEvaluation.Arabic_Name.Contains(search.SrchQuickSearch)));
            }
            else
            {
                // Repeats the pending/approved split without the Turn and Status conditions;
                // because the base filter already holds them, pending rows still need Turn 0 and
                // Status 1. The code filters apply only when their nullable values are present.
                competencyApprovalSignatures = competencyApprovalSignatures.AsQueryable().WhereIf(search.MySignPending || search.MySignApproved,
                             p => search.MySignPending && p.Approved == 0
                                  || search.MySignApproved && p.Approved == 1)
                .WhereIf(search.SerchAppraisalSettingCode.HasValue,
                    p => (p.CompetencyApproval.AppraisalSettingDetail.AppraisalSettingCode == search.SerchAppraisalSettingCode))
                .WhereIf(search.SerchSubEvaluationCode.HasValue,
                    p => p.CompetencyApproval.AppraisalSettingDetail.SubEvaluationCode == search.SerchSubEvaluationCode);
            }
            #endregion

            // The language test sits inside the query projection, so each name column picks Arabic
            // or English for the current request.
            List<CompetencyApprovalGridDto> list = (from p in competencyApprovalSignatures
                                                    select new CompetencyApprovalGridDto
                                                    {
                                                        CompetencyApprovalCode = p.CompetencyApprovalCode,
                                                        SubEvaluationName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.CompetencyApproval.AppraisalSettingDetail.SubEvaluation.Arabic_Name : p.CompetencyApproval.AppraisalSettingDetail.SubEvaluation.Name,
                                                        EvaluationName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.CompetencyApproval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name : p.CompetencyApproval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Name,
                                                        AppraisalSettingPeriodName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.CompetencyApproval.AppraisalSettingPeriod.Arabic_Name : p.CompetencyApproval.AppraisalSettingPeriod.Name,
                                                        Year = p.CompetencyApproval.AppraisalSettingDetail.AppraisalSetting.PYear,
                                                        EmployeeName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.CompetencyApproval.Employee.Arabic_Name : p.CompetencyApproval.Employee.Name,
                                                        EmployeeCode = p.CompetencyApproval.EmployeeCode,
                                                        Status = p.CompetencyApproval.Status,
                                                        Approved = p.Approved,
                                                        CompetencyApprovalSignCode = p.CompetencyApprovalSignCode
                                                    }).ToList();

            // Both paths return a list, never null.
            if (!list.Any())
            {
                return new List<CompetencyApprovalGridDto>();
            }

            return list;
        }


        /// <summary>
        /// Loads one signature with its approval, evaluation, sub-evaluation and period. It adds
        /// the employee's name, position and department, and the distinct competency types
        /// evaluated for that employee, sub-evaluation and period.
        /// </summary>
        public CompetencyTypeEvaluationMasterDto GetCompetencyType(int competencyApprovalSignCode)
        {
            var signature = _unitOfWork.CompetencyApprovalRepo.GetApprovalSignatureQueryable()
                .Include(p => p.CompetencyApproval).ThenInclude(p => p.AppraisalSettingDetail).ThenInclude(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation)
                .Include(p => p.CompetencyApproval).ThenInclude(p => p.AppraisalSettingDetail).ThenInclude(p => p.SubEvaluation)
                .Include(p => p.CompetencyApproval).ThenInclude(p => p.AppraisalSettingPeriod)
                .FirstOrDefault(p => p.CompetencyApprovalSignCode == competencyApprovalSignCode);
            // An unknown signature code raises a CustomException with a resource message instead
            // of returning null.
            if (signature is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }

            var approval = signature.CompetencyApproval;
            var isArabic = HeaderDataProperties.IsArabicLanguage;
            // When no employee row is found, emp is null and the three employee fields in the
            // result stay null.
            var emp = _unitOfWork.PerformanceSysCommonRepo
                .GetEmployeeNameAndPositionInfo(new List<int> { approval.EmployeeCode }, HeaderDataProperties.CurrentLanguage)
                .FirstOrDefault();

            // Each competency evaluation repeats its type, so Distinct over the setting code and
            // both names leaves one entry per competency type.
            var competencyTypes = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode == approval.EmployeeCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.SubEvaluationCode == approval.AppraisalSettingDetail.SubEvaluationCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.AppraisalEmployeeperiod.AppraisalSettingPeriod.AppraisalSettingPeriodCode == approval.AppraisalSettingPeriodCode)
                .Select(p => new { p.CompetencyTypeEvaluation.CompetencySettingCode, p.CompetencyTypeEvaluation.CompetencyType.Name, p.CompetencyTypeEvaluation.CompetencyType.Arabic_Name })
                .Distinct()
                .ToList();

            return new CompetencyTypeEvaluationMasterDto
            {
                CompetencyApprovalCode = approval.CompetencyApprovalCode,
                EvaluationName = isArabic ? approval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name : approval.AppraisalSettingDetail.AppraisalSetting.Evaluation.Name,
                Year = approval.AppraisalSettingDetail.AppraisalSetting.PYear,
                AppraisalSettingPeriodName = isArabic ? approval.AppraisalSettingPeriod.Arabic_Name : approval.AppraisalSettingPeriod.Name,
                SubEvaluationName = isArabic ? approval.AppraisalSettingDetail.SubEvaluation.Arabic_Name : approval.AppraisalSettingDetail.SubEvaluation.Name,
                EmployeeCode = approval.EmployeeCode,
                EmployeeName = emp?.EmployeeName,
                PositionName = emp?.PositionName,
                DepartmentName = emp?.DepartmentName,
                SignatureComment = signature.SignatureComment,
                SignatureCommentInverse = signature.SignatureCommentInverse,
                Approved = signature.Approved,
                StepNumber = signature.StepNumber,
                CompetencyApprovalSignCode = signature.CompetencyApprovalSignCode,
                CompetencyTypeEvaluations = competencyTypes.Select(p => new CompetencyTypeEvaluationDto
                {
                    CompetencySettingCode = p.CompetencySettingCode,
                    CompetencyTypeName = isArabic ? p.Arabic_Name : p.Name
                }).ToList()
            };
        }

        /// <summary>
        /// Returns each competency evaluated for the approval's employee under one competency
        /// setting, with per-element averages and an overall average per competency.
        /// </summary>
        public List<CompetencyEvaluationDetailDto> GetCompetenciesWithEmlement(int competencyApprovalCode,int competencySettingCode)
        {
            // The sub-evaluation is taken from the competency setting, not from the approval; only
            // the employee code is used from the approval.
            var competencyApproval = _unitOfWork.CompetencyApprovalRepo.GetAllQueryable().Where(p => p.CompetencyApprovalCode == competencyApprovalCode).FirstOrDefault();
            var subEvaluationCode = _unitOfWork.CompetencySettingRepo.GetAllQueryable()
                .Where(p => p.CompetencySettingCode == competencySettingCode)
                .Select(p => p.AppraisalSettingDetail.SubEvaluationCode)
                .FirstOrDefault();


            // No period condition is applied here, so every matching evaluation for that employee,
            // sub-evaluation and setting is included.
            IQueryable<CompetencyEvaluation> competencies = _unitOfWork.CompetencyEvaluationRepo.GetAllQueryable()
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.EmployeeCode == competencyApproval.EmployeeCode)
                .Where(p => p.CompetencyTypeEvaluation.AppraisalEmployeeSubEvaluation.SubEvaluationCode == subEvaluationCode)
                .Where(p => p.CompetencyTypeEvaluation.CompetencySettingCode == competencySettingCode);



            // ToList loads the evaluations with their elements before the Select, so the grouping,
            // averaging and rounding run in memory. Element rows are grouped by element code and
            // names. For example, results 2, 3 and 3 average 2.666… and round to 2.67.
            var result = competencies.Include(p => p.Competency).Include(p => p.CompetencyElementEvaluations).ThenInclude(e => e.CompetencyElement).ToList().Select(p => new CompetencyEvaluationDetailDto()
            {
                CompetencyName = HeaderDataProperties.IsArabicLanguage ? p.Competency.Arabic_Name : p.Competency.Name,
                CompetencyTypeSettingCode = p.CompetencyTypeSettingCode,
                CompetencyElementEvaluationList = p.CompetencyElementEvaluations.GroupBy(e => new { e.CompetencyElementCode ,e.CompetencyElement.Name,e.CompetencyElement.Arabic_Name}).Select(g => new CompetencyElementEvaluationDetailDto()
                {

                    ElementCode = g.Key.CompetencyElementCode,
                    ElementName = HeaderDataProperties.IsArabicLanguage ? g.Key.Arabic_Name : g.Key.Name,
                    AverageResult = Math.Round(g.Average(e => e.Result), 2, MidpointRounding.AwayFromZero), // as SQL Server's ROUND

                }).ToList()
            }).ToList();

            // Each competency's average is the mean of its element averages, using Math.Round's
            // default to-even midpoint rule. For example, elements 2.67, 3.5 and 4 give 10.17 / 3
            // = 3.39. A competency with no elements gets 0.
            result.ForEach(p =>
            {
                p.AverageResult = p.CompetencyElementEvaluationList.Any() ? Math.Round(p.CompetencyElementEvaluationList.Average(e => e.AverageResult), 2) : 0;
            });

            return result;
        }

        /// <summary>
        /// Records one signer's decision, then notifies the next signer in the chain: forward on
        /// approval, back on return.
        /// </summary>
        public void SaveSignature(CompetencyApprovalSaveDto saveDto, DateTime date,int actionBy)
        {
            // The value 2 marks a return to the previous step; it is never stored as 2.
            bool isReturn = saveDto.Approved == 2;

            var competencyApprovalSign = _unitOfWork.CompetencyApprovalRepo.GetApprovalSignatureQueryable()
                                        .FirstOrDefault(p => p.CompetencyApprovalSignCode == saveDto.CompetencyApprovalSignCode);


            // These three codes identify the closed-evaluation check. It runs before any field is
            // changed, so a closed evaluation throws and leaves the signature untouched.
            int devAppSetCycleCode= competencyApprovalSign.CompetencyApproval.AppraisalSettingDetail.AppraisalSettingDetailCode;
            int subEvaluationCode = competencyApprovalSign.CompetencyApproval.AppraisalSettingDetail.SubEvaluationCode;
            int appraisalPeriodCode = competencyApprovalSign.CompetencyApproval.AppraisalSettingPeriodCode;

            bool evaluationClosed = _unitOfWork.CloseEvaluationRepo.CheckHaveCloseEvaluation(devAppSetCycleCode,
                                                                                             appraisalPeriodCode,
                                                                                             subEvaluationCode);
            if (evaluationClosed)
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgCantSaveHaveClosedEvaluation);
            }

            // A return resets this signature to 0, which makes it pending again. isReturn is also
            // passed to the repository save call.
            if (isReturn)
            {
                competencyApprovalSign.Approved = 0;
            }
            else
            {
                competencyApprovalSign.Approved = saveDto.Approved;
            }

            competencyApprovalSign.SignatureDate = date;
            competencyApprovalSign.SignatureComment = saveDto.SignatureComment;
            competencyApprovalSign.SignatureCommentInverse = saveDto.SignatureCommentInverse;

            // Only an approval sets Turn to 1. A return or any other value leaves Turn as it was,
            // and the pending grid filter depends on that value.
            if (saveDto.Approved == 1)
            {
                competencyApprovalSign.Turn = 1;
            }
            // The commit happens before the approval is read again, so the neighbour lookup below
            // runs after the change is persisted.
            _unitOfWork.CompetencyApprovalRepo.SaveCompetencyApprovalSignature(competencyApprovalSign, isReturn);
            _unitOfWork.Commit();


            // Reloaded so that its CompetencyApprovalSignatures can be searched for the
            // neighbouring step.
            CompetencyApproval competencyApproval = _unitOfWork.CompetencyApprovalRepo
                .GetAllQueryable()
                .Where(p => p.CompetencyApprovalCode == competencyApprovalSign.CompetencyApprovalCode).FirstOrDefault();



            // Approving at step 3 picks the unapproved signer at step 4, and returning from step 3
            // picks the unapproved signer at step 2. With no such row, FirstOrDefault yields 0.
            int sendToUserCode = competencyApproval.CompetencyApprovalSignatures
                    .WhereIf(isReturn, p => p.StepNumber == competencyApprovalSign.StepNumber - 1 && p.Approved == 0)
                    .WhereIf(!isReturn, p => p.StepNumber == competencyApprovalSign.StepNumber + 1 && p.Approved == 0)
                    .Select(p => p.UserCode)
                    .FirstOrDefault();
            // send mail and motification for next signatur
            if (sendToUserCode > 0)
            {
                // A user code of 0 means there is no neighbouring pending signer, so no mail is
                // sent.
                SendMailAndNotfToFirstApprovalInTrack(competencyApproval.AppraisalSettingPeriodCode,
                competencyApproval.AppraisalSettingDetailCode,
                competencyApproval.EmployeeCode, sendToUserCode, actionBy);
            }
        }
        /// <summary>
        /// Builds the competency-signature email for one period, appraisal setting detail and
        /// employee. It then sends it to a single security user through PMSHelper.SendMail.
        /// </summary>
        public void SendMailAndNotfToFirstApprovalInTrack(int periodCode, int appraisalSettingDetailCode, int employeeCode,
                                                          int sentToUserCode, int actionBy)
        {
            var emailData = GetEmailTemplate(periodCode,
                                                appraisalSettingDetailCode,
                                                employeeCode);

            // The security user's data is copied into an EmployeeDto; a missing employee code on
            // the user becomes 0.
            var userInfo = _unitOfWork.SecurityUserRepo.GetById(sentToUserCode);

            EmployeeDto employee = new EmployeeDto()
            {
                EMail = userInfo.Email,
                Name = userInfo.Name,
                Arabic_Name = userInfo.Arabic_Name,
                EmployeeCode = userInfo.EmployeeCode.GetValueOrDefault(),
            };
            // The mail helper takes a list, so the single recipient is wrapped in one.
            List<EmployeeDto> employees = new List<EmployeeDto>();
            employees.Add(employee);
            PMSHelper.SendMail(_unitOfWork,
                emailData,
                actionBy,
                employees,
                SendMailData,
                appraisalSettingDetailCode,
                true
                , "");
        }

        #region Helper

        /// <summary>
        /// Loads the setting detail with its evaluation, sub-evaluation and period details. It
        /// fills the English and Arabic fields of CompetencySignatureFields and renders them into a
        /// stored template's body.
        /// </summary>
        private EmailTemplateDto GetEmailTemplate(int periodCode, int appraisalSettingDetailCode
                                               , int employeeCode)
        {
            var evalData = _unitOfWork.AppraisalSettingDetailRepo
                                      .GetAllQueryable()
                                      .Include(p => p.AppraisalSetting)
                                       .ThenInclude(p => p.Evaluation)
                                      .Include(p => p.SubEvaluation)
                                      .Include(p => p.AppraisalSettingPeriodDetails)
                                      .ThenInclude(p => p.AppraisalSettingPeriod)
                                      .Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode)
                                      .FirstOrDefault();

            // The period detail is chosen by period code from the loaded setting detail's period
            // details.
            var evalPeriodData = evalData.AppraisalSettingPeriodDetails.Where(p => p.AppraisalSettingPeriodCode == periodCode)
                                    .FirstOrDefault();

            var employeeData = _unitOfWork.EmployeeRepo.GetById(employeeCode);
            // The template is fetched by a fixed code and mapped to an EmailTemplateDto before its
            // body is rendered.
            var template = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(502);
            var emailData = _mapper.Map<EmailTemplateDto>(template);
            CompetencySignatureFields data = new CompetencySignatureFields();
                    data.EvaluationName = evalData.AppraisalSetting.Evaluation.Name;
                    data.EvaluationNameAR = evalData.AppraisalSetting.Evaluation.Arabic_Name;
                    data.PYear = evalData.AppraisalSetting.PYear.ToString();
                    data.SubEvaluationName = evalData.SubEvaluation.Name;
                    data.SubEvaluationNameAR = evalData.SubEvaluation.Arabic_Name;
                    // A null competency date falls back to DateTime's default and is formatted
                    // with the fixed yyyy-MM-dd pattern, independent of the request language.
                    data.PeriodFrom = evalPeriodData.CompetencyFromDate.GetValueOrDefault().ToString( "yyyy-MM-dd");
                    data.PeriodTo = evalPeriodData.CompetencyToDate.GetValueOrDefault().ToString("yyyy-MM-dd");
                    data.PeriodName = evalPeriodData.AppraisalSettingPeriod.Name;
                    data.PeriodNameAR = evalPeriodData.AppraisalSettingPeriod.Arabic_Name;
                    data.EmployeeName = employeeData.Name;
                    data.EmployeeNameAR = employeeData.Arabic_Name;


                    // The body is rendered once with both language variants available in the field
                    // object, and the rendered text replaces the template body on the returned
                    // DTO.
                    emailData.Body = emailData.Body.RazorParse(data);

            return emailData;
        }
        #endregion




    }
}
