/*
 * Drives the approval of objective lines by the user an objective was sent to. GetAllSearch lists
 * sent objectives for that user, and GetById shows their lines. The approve methods record each
 * line's decision and commit. Each affected objective is then checked: only once no line is
 * undecided is it either marked approved or returned as not sent, and its creator is mailed.
 * SaveWeightForGoal only adjusts line weights and never changes approval state.
 */
using AutoMapper;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    /// <summary>
    /// The KPI-responsible user of the appraisal setting approves or returns each objective line a
    /// department sent. Once every line is decided, the objective is approved (all lines approved)
    /// or sent back to the department (any line returned), and its creator is mailed.
    /// </summary>
    public class ApproveAppraisalObjectiveAppService(IUnitOfWork unitOfWork, IMapper mapper) : IApproveAppraisalObjectiveAppService
    {
        private readonly IMapper _mapper = mapper;
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        /// <summary>
        /// Handed to the unit of work before each write.
        /// </summary>
        public LogData LogData { get; set; }
        public SendMailData SendMailData { get; set; }

        /// <summary>
        /// Lists sent objectives whose manager user code equals the caller, with the same quick or
        /// detailed search as the department side.
        /// </summary>
        public List<ApproveAppraisalObjectiveGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy)
        {
            var isArabic = HeaderDataProperties.CurrentLanguage == Languages.Arabic;
            var data = _unitOfWork.AppraisalGoalObjectiveRepo.GetAllQueryable()
                .Where(p => p.IsSent && p.MangerUserCode == actionBy);
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                data = data.Where(p => p.AppraisalGoalSettingDetail.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.AppraisalGoalSettingDetail.Evaluation.Name.Contains(search.SrchQuickSearch) ||
                    p.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.AppraisalGoalSettingDetail.CompanyGoal.Name.Contains(search.SrchQuickSearch));
            }
            else
            {
                data = data
                    .WhereIf(search.SerchEvaluationCode.HasValue, p => p.AppraisalGoalSettingDetail.EvaluationCode == search.SerchEvaluationCode)
                    .WhereIf(search.SerchCompanyGoalCode.HasValue, p => p.AppraisalGoalSettingDetail.CompanyGoalCode == search.SerchCompanyGoalCode)
                    .WhereIf(search.SerchGoalTypeCode.HasValue, p => p.AppraisalGoalSettingDetail.GoalTypeCode == search.SerchGoalTypeCode);
            }

            // CanApprove stays true until the objective as a whole is marked approved, so returned
            // or partly decided objectives can still be acted on.
            return [.. data.Select(p => new ApproveAppraisalObjectiveGridDto
            {
                AppraisalGoalObjectiveCode = p.AppraisalGoalObjectiveCode,
                AppraisalGoalSettingDetailCode = p.AppraisalGoalSettingDetailCode,
                EvaluationName = isArabic ? p.AppraisalGoalSettingDetail.Evaluation.Arabic_Name : p.AppraisalGoalSettingDetail.Evaluation.Name,
                CompanyGoalName = isArabic ? p.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name : p.AppraisalGoalSettingDetail.CompanyGoal.Name,
                GoalTypeName = isArabic ? p.AppraisalGoalSettingDetail.GoalType.Arabic_Name : p.AppraisalGoalSettingDetail.GoalType.Name,
                MeasureToolName = isArabic ? p.AppraisalGoalSettingDetail.MeasureTool.Arabic_Name : p.AppraisalGoalSettingDetail.MeasureTool.Name,
                Weight = p.AppraisalGoalSettingDetail.Weight,
                Target = p.AppraisalGoalSettingDetail.Target,
                CanApprove = p.MangerUserApproved != (byte)ApproveStatus.Approved
            })];
        }

        /// <summary>
        /// Returns one row per detail line of the objective, each repeating the department name
        /// resolved once up front.
        /// </summary>
        public List<ApproveAppraisalObjectiveGetDto> GetById(int appraisalGoalObjectiveCode)
        {
            var isArabic = HeaderDataProperties.CurrentLanguage == Languages.Arabic;
            // For a missing objective the department code is null, the department name comes out
            // null, and the line query returns an empty list instead of throwing.
            var departmentCode = _unitOfWork.AppraisalGoalObjectiveRepo.GetByIdWithoutRelation(appraisalGoalObjectiveCode)?.DepartmentCode;
            var department = _unitOfWork.DepartmentRepo.GetAllQueryable().FirstOrDefault(p => p.DepartmentCode == departmentCode);
            var departmentName = department is null ? null : isArabic ? department.Arabic_Name : department.Name;
            return [.. _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)
                .Select(p => new ApproveAppraisalObjectiveGetDto
                {
                    AppraisalGoalObjectiveCode = p.AppraisalGoalObjectiveCode,
                    AppraisalGoalObjectiveDetailCode = p.AppraisalGoalObjectiveDetailCode,
                    DepartmentName = departmentName,
                    EvaluationName = isArabic ? p.Evaluation.Arabic_Name : p.Evaluation.Name,
                    CompanyGoalName = isArabic ? p.AppraisalGoalObjective.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name : p.AppraisalGoalObjective.AppraisalGoalSettingDetail.CompanyGoal.Name,
                    ObjectiveName = isArabic ? p.Objective.Arabic_Name : p.Objective.Name,
                    ObjectiveCode = p.ObjectiveCode,
                    MeasureToolName = isArabic ? p.MeasureTool.Arabic_Name : p.MeasureTool.Name,
                    Target = p.Target,
                    WeightForGoal = p.WeightForGoal,
                    Approved = p.Approved,
                    ApprovedDate = p.ApprovedDate,
                    Comment = p.Comment
                })];
        }

        /// <summary>
        /// Wraps the single decision in a one-element list so both paths share the same validation
        /// and closing logic.
        /// </summary>
        public void ApproveAppraisalObjectiveDetail(ApproveAppraisalObjectiveDetailDto approveObjectiveDetail, CreationDto audit)
        {
            ApproveAppraisalObjectiveDetailList([approveObjectiveDetail], audit);
        }

        /// <summary>
        /// Records approve or return decisions on lines, commits them, then checks each affected
        /// objective for completion.
        /// </summary>
        public void ApproveAppraisalObjectiveDetailList(List<ApproveAppraisalObjectiveDetailDto> approveObjectiveDetailList, CreationDto audit)
        {
            _unitOfWork.LogData = LogData;
            var codes = approveObjectiveDetailList.Select(p => p.AppraisalGoalObjectiveDetailCode).ToList();
            var details = _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable()
                .Where(p => codes.Contains(p.AppraisalGoalObjectiveDetailCode)).ToList();
            if (details.Count != codes.Distinct().Count())
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            foreach (var detail in details)
            {
                // With duplicate codes in the input, the first entry for a line wins.
                var item = approveObjectiveDetailList.First(p => p.AppraisalGoalObjectiveDetailCode == detail.AppraisalGoalObjectiveDetailCode);
                detail.Approved = item.Approved;
                // The decision date comes from the audit's creation date, not the server clock.
                detail.ApprovedDate = audit.CreationDate;
                detail.Comment = item.Comment;
                _unitOfWork.AppraisalGoalObjectiveDetailRepo.Edit(detail.AppraisalGoalObjectiveDetailCode, detail);
            }
            // Decisions are committed before the completion check, so its query sees the new
            // approvals.
            _unitOfWork.Commit();

            // Each objective is checked once, even when several of its lines were decided in this
            // call.
            foreach (var objectiveCode in details.Select(p => p.AppraisalGoalObjectiveCode).Distinct())
            {
                CloseObjectiveWhenDecided(objectiveCode, audit);
            }
        }

        /// <summary>
        /// Overwrites WeightForGoal on the listed lines and commits, without touching approval
        /// state; with duplicate codes, the first entry wins.
        /// </summary>
        public void SaveWeightForGoal(List<ApproveAppraisalObjectiveSaveWeightDto> approveObjectiveDetailList, CreationDto audit)
        {
            _unitOfWork.LogData = LogData;
            var codes = approveObjectiveDetailList.Select(p => p.AppraisalGoalObjectiveDetailCode).ToList();
            var details = _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable()
                .Where(p => codes.Contains(p.AppraisalGoalObjectiveDetailCode)).ToList();
            foreach (var detail in details)
            {
                detail.WeightForGoal = approveObjectiveDetailList.First(p => p.AppraisalGoalObjectiveDetailCode == detail.AppraisalGoalObjectiveDetailCode).WeightForGoal;
                _unitOfWork.AppraisalGoalObjectiveDetailRepo.Edit(detail.AppraisalGoalObjectiveDetailCode, detail);
            }
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Closes an objective once every line has a decision: returned if any line was returned,
        /// otherwise approved, and then mails the objective's creator.
        /// </summary>
        private void CloseObjectiveWhenDecided(int appraisalGoalObjectiveCode, CreationDto audit)
        {
            var approvals = _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)
                .Select(p => p.Approved).ToList();
            // Any undecided line leaves the objective unchanged with no mail; for example,
            // [Approved, null] stops here.
            if (approvals.Any(p => p == null))
            {
                return;
            }

            // A single returned line returns the whole objective, so [Approved, Return] is
            // returned; an objective with no lines passes the null check and is marked approved.
            var isReturned = approvals.Any(p => p == (byte)ApproveStatus.Return);
            if (isReturned)
            {
                _unitOfWork.AppraisalGoalObjectiveRepo.UpdateAppraisalGoalObjectiveNotSent(appraisalGoalObjectiveCode);
            }
            else
            {
                _unitOfWork.AppraisalGoalObjectiveRepo.UpdateAppraisalGoalObjectiveMangerUserApproved(appraisalGoalObjectiveCode, (byte)ApproveStatus.Approved, audit.CreationDate);
            }
            // The objective's audit records the approver, and this commit happens before the mail
            // is built.
            _unitOfWork.AppraisalGoalObjectiveRepo.UpdateAppraisalGoalObjectiveAudit(appraisalGoalObjectiveCode, audit.CreatedBy, audit.CreationDate);
            _unitOfWork.Commit();

            // The includes load what the goal email template reads from the setting detail.
            var objective = _unitOfWork.AppraisalGoalObjectiveRepo.GetAllQueryable()
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.AppraisalGoalSetting).ThenInclude(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation)
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.CompanyGoal)
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.GoalType)
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.MeasureTool)
                .First(p => p.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode);
            // The returned or approved template is chosen by the outcome, and the mail goes from
            // the approver to the user who created the objective.
            var templateCode = isReturned ? EmailTemplateTypesCode.ReturnDepartmentGoals : EmailTemplateTypesCode.ApproveDepartmentGoals;
            PMSHelper.SendMail(_unitOfWork, PMSHelper.GetGoalObjectiveEmailTemplate(_unitOfWork, _mapper, (int)templateCode, objective.AppraisalGoalSettingDetail), audit.CreatedBy,
                PMSHelper.GetUsers(_unitOfWork, [objective.Audit.CreatedBy]), SendMailData, appraisalGoalObjectiveCode, true);
        }
    }
}
