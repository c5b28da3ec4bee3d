/*
 * Manages objective rows, each pairing one goal-setting detail with one department, along with
 * their detail lines and per-line KPIs. GetAllSearch lists the pairs the caller may act on and
 * works out edit and forward rights. Add, Edit and SaveAppraisalGoalObjectiveKPI write the lines.
 * SendMail marks the objective sent to the setting's KPI-responsible user and mails that user. A
 * manager can forward a pair before any lines exist, which creates an empty objective row that Add
 * later fills in. Every write hands LogData to the unit of work first and ends in one Commit, and
 * mail is only built after that commit.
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
using SharedKernel.Global.Entities;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    /// <summary>
    /// Department managers (or the user they forward to) break each goal of a sent goal setting
    /// into objectives and KPIs, then send them to the setting's KPI-responsible user to approve.
    /// </summary>
    public class AppraisalGoalObjectiveAppService(IUnitOfWork unitOfWork, IMapper mapper) : IAppraisalGoalObjectiveAppService
    {
        private readonly IMapper _mapper = mapper;
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        /// <summary>
        /// Set by the caller before any write; each write method copies it onto the unit of work
        /// before changing anything.
        /// </summary>
        public LogData LogData { get; set; }
        /// <summary>
        /// Passed unchanged to the mail helper whenever a mail goes out after a commit.
        /// </summary>
        public SendMailData SendMailData { get; set; }

        /// <summary>
        /// Builds one row per department responsibility that the caller can see, then filters on
        /// sent state and computes per-row rights in memory, because those rights depend on the
        /// caller and the optional objective.
        /// </summary>
        public List<AppraisalGoalObjectiveGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy)
        {
            var isArabic = HeaderDataProperties.CurrentLanguage == Languages.Arabic;
            // Only goal settings already sent are listed, and the caller must be either the
            // department's manager or the user a pending forward for that same department points
            // to.
            var responsibles = _unitOfWork.AppraisalGoalSettingResponsibleRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSettingDetail.AppraisalGoalSetting.IsSent)
                .Where(p => p.MangerUserCode == actionBy || p.AppraisalGoalSettingDetail.AppraisalGoalObjectives
                    .Any(o => o.DepartmentCode == p.DeparmentCode && o.ForwardToUserId == actionBy && o.ForwardStatus == (byte)ForwardStatus.Pending));
            // Quick search matches the evaluation or company goal name in either language;
            // otherwise the separate filters apply.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                responsibles = responsibles.Where(p => p.AppraisalGoalSettingDetail.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.AppraisalGoalSettingDetail.Evaluation.Name.Contains(search.SrchQuickSearch) ||
                    p.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.AppraisalGoalSettingDetail.CompanyGoal.Name.Contains(search.SrchQuickSearch));
            }
            else
            {
                // Each WhereIf adds its condition only when that filter has a value, so an empty
                // search keeps every visible responsibility.
                responsibles = responsibles
                    .WhereIf(search.SerchEvaluationCode.HasValue, p => p.AppraisalGoalSettingDetail.EvaluationCode == search.SerchEvaluationCode)
                    .WhereIf(search.SerchCompanyGoalCode.HasValue, p => p.AppraisalGoalSettingDetail.CompanyGoalCode == search.SerchCompanyGoalCode)
                    .WhereIf(search.SerchGoalTypeCode.HasValue, p => p.AppraisalGoalSettingDetail.GoalTypeCode == search.SerchGoalTypeCode);
            }

            // Objective is the department's objective for this setting detail, or null when none
            // exists yet; HaveAnyDetailApprovedBacked is true when any of that department's lines
            // was returned by the approver.
            var rows = responsibles.Select(p => new
            {
                p.MangerUserCode,
                p.DeparmentCode,
                Detail = p.AppraisalGoalSettingDetail,
                EvaluationName = isArabic ? p.AppraisalGoalSettingDetail.Evaluation.Arabic_Name : p.AppraisalGoalSettingDetail.Evaluation.Name,
                CompanyGoalName = isArabic ? p.AppraisalGoalSettingDetail.CompanyGoal.Arabic_Name : p.AppraisalGoalSettingDetail.CompanyGoal.Name,
                GoalTypeName = isArabic ? p.AppraisalGoalSettingDetail.GoalType.Arabic_Name : p.AppraisalGoalSettingDetail.GoalType.Name,
                MeasureToolName = isArabic ? p.AppraisalGoalSettingDetail.MeasureTool.Arabic_Name : p.AppraisalGoalSettingDetail.MeasureTool.Name,
                Objective = p.AppraisalGoalSettingDetail.AppraisalGoalObjectives.FirstOrDefault(o => o.DepartmentCode == p.DeparmentCode),
                HaveAnyDetailApprovedBacked = p.AppraisalGoalSettingDetail.AppraisalGoalObjectives
                    .Where(o => o.DepartmentCode == p.DeparmentCode)
                    .SelectMany(o => o.AppraisalGoalObjectiveDetails)
                    .Any(d => d.Approved == (byte)ApproveStatus.Return)
            }).ToList();

            // Department names are fetched in one query for all listed codes instead of once per
            // row; a code with no department gets a null name.
            var departmentCodes = rows.Select(p => p.DeparmentCode).Distinct().ToList();
            var departments = _unitOfWork.DepartmentRepo.GetAllQueryable()
                .Where(p => departmentCodes.Contains(p.DepartmentCode))
                .ToDictionary(p => p.DepartmentCode, p => isArabic ? p.Arabic_Name : p.Name);

            // A pair with no objective yet counts as not sent, so it only appears when
            // search.IsSent is false.
            return rows
                .Where(p => (p.Objective?.IsSent ?? false) == search.IsSent)
                .Select(p =>
                {
                    var isManager = p.MangerUserCode == actionBy;
                    // The null-conditional check fails first when there is no objective, so
                    // ForwardStatus is never read on a null object.
                    var isDelegator = p.Objective?.ForwardToUserId == actionBy && p.Objective.ForwardStatus == (byte)ForwardStatus.Pending;
                    var isSent = p.Objective?.IsSent ?? false;
                    // Worked example: a manager with no objective row gets CanForward and CanEdit
                    // true, because a null ForwardStatus is not Pending; once they forward (status
                    // Pending) both turn false for them, while the forward target gets IsDelegator
                    // and CanEdit true; after sending, nobody can edit or forward.
                    return new AppraisalGoalObjectiveGridDto
                    {
                        AppraisalGoalObjectiveCode = p.Objective?.AppraisalGoalObjectiveCode,
                        AppraisalGoalSettingDetailCode = p.Detail.AppraisalGoalSettingDetailCode,
                        EvaluationName = p.EvaluationName,
                        CompanyGoalName = p.CompanyGoalName,
                        GoalTypeName = p.GoalTypeName,
                        MeasureToolName = p.MeasureToolName,
                        DepartmentCode = p.DeparmentCode,
                        DepartmentName = departments.GetValueOrDefault(p.DeparmentCode),
                        Weight = p.Detail.Weight,
                        Target = p.Detail.Target,
                        IsSent = isSent,
                        ForwardStatus = p.Objective?.ForwardStatus,
                        HaveAnyDetailApprovedBacked = p.HaveAnyDetailApprovedBacked,
                        IsDelegator = isDelegator && !isManager,
                        CanForward = isManager && !isSent && p.Objective?.ForwardStatus != (byte)ForwardStatus.Pending,
                        CanEdit = !isSent && (isDelegator || (isManager && p.Objective?.ForwardStatus != (byte)ForwardStatus.Pending))
                    };
                }).ToList();
        }

        /// <summary>
        /// Reuses GetDetails and copies its fields into the by-id shape, so it throws in the same
        /// cases.
        /// </summary>
        public AppraisalGoalObjectiveByIdDto GetById(int id)
        {
            var details = GetDetails(id);
            return new AppraisalGoalObjectiveByIdDto
            {
                AppraisalGoalObjectiveCode = details.AppraisalGoalObjectiveCode,
                AppraisalGoalSettingDetailCode = details.AppraisalGoalSettingDetailCode,
                DepartmentCode = details.DepartmentCode,
                DepartmentName = details.DepartmentName,
                CompanyGoalName = details.CompanyGoalName,
                GoalTypeName = details.GoalTypeName,
                AppraisalGoalObjectiveDetails = details.AppraisalGoalObjectiveDetails
            };
        }

        public AppraisalGoalObjectiveForDetailDto GetDetails(int id)
        {
            // The repository call is expected to load the objective with its detail lines, since
            // they are projected below.
            var record = _unitOfWork.AppraisalGoalObjectiveRepo.GetDetails(id);
            if (record is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            // Goal and department names come from GetDataForAdd, which throws if the setting
            // detail no longer exists.
            var addData = GetDataForAdd(record.AppraisalGoalSettingDetailCode, record.DepartmentCode);
            return new AppraisalGoalObjectiveForDetailDto
            {
                AppraisalGoalObjectiveCode = record.AppraisalGoalObjectiveCode,
                AppraisalGoalSettingDetailCode = record.AppraisalGoalSettingDetailCode,
                DepartmentCode = record.DepartmentCode,
                DepartmentName = addData.DepartmentName,
                CompanyGoalName = addData.CompanyGoalName,
                GoalTypeName = addData.GoalTypeName,
                AppraisalGoalObjectiveDetails = [.. record.AppraisalGoalObjectiveDetails.Select(x => new AppraisalGoalObjectiveDetailDto
                {
                    AppraisalGoalObjectiveDetailCode = x.AppraisalGoalObjectiveDetailCode,
                    AppraisalGoalObjectiveCode = x.AppraisalGoalObjectiveCode,
                    EvaluationCode = x.EvaluationCode,
                    ObjectiveCode = x.ObjectiveCode,
                    MeasureToolCode = x.MeasureToolCode,
                    Weight = x.Weight,
                    Target = x.Target,
                    WeightForGoal = x.WeightForGoal,
                    Approved = x.Approved,
                    Comment = x.Comment
                })]
            };
        }

        /// <summary>
        /// Resolves the display names shown when lines are first added for a setting detail and
        /// department, in the current language.
        /// </summary>
        public AppraisalGoalObjectiveAddDataDto GetDataForAdd(int appraisalGoalDetailCode, string departmentCode)
        {
            var isArabic = HeaderDataProperties.CurrentLanguage == Languages.Arabic;
            var detail = _unitOfWork.AppraisalGoalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSettingDetailCode == appraisalGoalDetailCode)
                .Select(p => new
                {
                    CompanyGoalName = isArabic ? p.CompanyGoal.Arabic_Name : p.CompanyGoal.Name,
                    GoalTypeName = isArabic ? p.GoalType.Arabic_Name : p.GoalType.Name
                }).FirstOrDefault();
            // A missing setting detail is an error, while a missing department only leaves
            // DepartmentName null.
            if (detail is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            var department = _unitOfWork.DepartmentRepo.GetAllQueryable().FirstOrDefault(p => p.DepartmentCode == departmentCode);
            return new AppraisalGoalObjectiveAddDataDto
            {
                DepartmentCode = departmentCode,
                DepartmentName = department is null ? null : isArabic ? department.Arabic_Name : department.Name,
                CompanyGoalName = detail.CompanyGoalName,
                GoalTypeName = detail.GoalTypeName
            };
        }

        /// <summary>
        /// Creates the objective for a setting detail and department pair with its lines, or fills
        /// an existing row that a forward created earlier.
        /// </summary>
        public void Add(AppraisalGoalObjectiveAddDto model)
        {
            _unitOfWork.LogData = LogData;
            // Missing audit values fall back to their defaults (0 for the user, the minimum date)
            // rather than failing.
            var audit = CreateModify.CreateFactory(model.Audit.CreatedBy.GetValueOrDefault(), model.Audit.CreationDate.GetValueOrDefault(), CreateModify.FillOptions.CreationProperties);
            // At most one objective per setting detail and department is looked up; the pair is
            // the identity used throughout this class.
            var entity = _unitOfWork.AppraisalGoalObjectiveRepo.GetAllQueryable()
                .FirstOrDefault(p => p.AppraisalGoalSettingDetailCode == model.AppraisalGoalSettingDetailCode && p.DepartmentCode == model.DepartmentCode);
            // Every line is stamped with the setting detail's evaluation, whatever the client
            // sent.
            var evaluationCode = GetEvaluationCode(model.AppraisalGoalSettingDetailCode);
            var details = model.AppraisalGoalObjectiveDetails.Select(d => NewDetail(d, evaluationCode, audit)).ToList();
            // Both branches end in a single Commit, so the objective and its lines are saved
            // together.
            if (entity is null)
            {
                _unitOfWork.AppraisalGoalObjectiveRepo.Add(new AppraisalGoalObjective
                {
                    AppraisalGoalSettingDetailCode = model.AppraisalGoalSettingDetailCode,
                    DepartmentCode = model.DepartmentCode,
                    Audit = audit,
                    AppraisalGoalObjectiveDetails = details
                });
            }
            else
            {
                // A forwarded objective row already exists without details; its details are added.
                details.ForEach(d => d.AppraisalGoalObjectiveCode = entity.AppraisalGoalObjectiveCode);
                _unitOfWork.AppraisalGoalObjectiveDetailRepo.AddRange(details);
            }
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Synchronises the stored lines with the posted list: lines left out are deleted, lines
        /// without a matching code are added, and matching lines are updated in place.
        /// </summary>
        public void Edit(AppraisalGoalObjectiveEditDto model)
        {
            _unitOfWork.LogData = LogData;
            var record = _unitOfWork.AppraisalGoalObjectiveRepo.GetById(model.AppraisalGoalObjectiveCode);
            if (record is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            var modifiedBy = model.Audit.ModifiedBy.GetValueOrDefault();
            var modificationDate = model.Audit.ModificationDate.GetValueOrDefault();
            // The evaluation code for new lines comes from the objective's own setting detail, not
            // from the posted model.
            var evaluationCode = GetEvaluationCode(record.AppraisalGoalSettingDetailCode);
            var storedDetails = _unitOfWork.AppraisalGoalObjectiveDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjectiveCode == model.AppraisalGoalObjectiveCode).ToList();
            // Only posted lines that carry a code count as kept; every stored line whose code is
            // not among them is removed, so posting an empty list deletes all lines.
            var keptCodes = model.AppraisalGoalObjectiveDetails.Where(d => d.AppraisalGoalObjectiveDetailCode.HasValue)
                .Select(d => d.AppraisalGoalObjectiveDetailCode.Value).ToList();
            _unitOfWork.AppraisalGoalObjectiveDetailRepo.RemoveRange(storedDetails.Where(d => !keptCodes.Contains(d.AppraisalGoalObjectiveDetailCode)));
            foreach (var item in model.AppraisalGoalObjectiveDetails)
            {
                // A posted code that matches no stored line of this objective is treated as new,
                // not as an error.
                var stored = storedDetails.FirstOrDefault(d => d.AppraisalGoalObjectiveDetailCode == item.AppraisalGoalObjectiveDetailCode);
                if (stored is null)
                {
                    // A new line added during edit records the modifier and modification date as
                    // its creation audit.
                    var detail = NewDetail(item, evaluationCode, CreateModify.CreateFactory(modifiedBy, modificationDate, CreateModify.FillOptions.CreationProperties));
                    detail.AppraisalGoalObjectiveCode = model.AppraisalGoalObjectiveCode;
                    _unitOfWork.AppraisalGoalObjectiveDetailRepo.Add(detail);
                    continue;
                }
                // EvaluationCode and Approved are not taken from the posted line, so an edit
                // cannot approve a line.
                stored.ObjectiveCode = item.ObjectiveCode;
                stored.MeasureToolCode = item.MeasureToolCode;
                stored.Weight = item.Weight;
                stored.Target = item.Target;
                stored.WeightForGoal = item.WeightForGoal;
                stored.Comment = item.Comment;
                // A line the approver sent back is open again once it is edited.
                if (stored.Approved == (byte)ApproveStatus.Return)
                {
                    stored.Approved = null;
                }
                _unitOfWork.AppraisalGoalObjectiveDetailRepo.Edit(stored.AppraisalGoalObjectiveDetailCode, stored);
            }
            // The objective's own audit is updated too, and one Commit saves removals, additions
            // and edits together.
            _unitOfWork.AppraisalGoalObjectiveRepo.UpdateAppraisalGoalObjectiveAudit(model.AppraisalGoalObjectiveCode, modifiedBy, modificationDate);
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Deletes an objective that has not been sent yet; the result is whatever Commit returns.
        /// </summary>
        public int Remove(int id, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.AppraisalGoalObjectiveRepo.GetById(id);
            // A sent objective is refused with the same not-exist error as a missing one, so
            // callers cannot tell the two cases apart.
            if (entity is null || entity.IsSent)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            _unitOfWork.AppraisalGoalObjectiveRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Marks the objective as sent to the appraisal setting's KPI-responsible user and mails
        /// that user.
        /// </summary>
        public void SendMail(int appraisalGoalObjectiveCode, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            // The includes load the evaluation, company goal, goal type and measure tool that the
            // email template reads from the setting detail.
            var record = _unitOfWork.AppraisalGoalObjectiveRepo.GetAllQueryable()
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.AppraisalGoalSetting).ThenInclude(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation)
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.CompanyGoal)
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.GoalType)
                .Include(p => p.AppraisalGoalSettingDetail).ThenInclude(p => p.MeasureTool)
                .FirstOrDefault(p => p.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode);
            // The chain is only read when the record exists; a setting with no KPI-responsible
            // user is rejected with the same error as a missing record.
            var responsibleKPIUserId = record?.AppraisalGoalSettingDetail.AppraisalGoalSetting.AppraisalSetting.ResponsibleKPIUserId;
            if (record is null || responsibleKPIUserId is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            // The sent state is committed before the mail is built, so if mailing throws, the
            // objective stays sent.
            _unitOfWork.AppraisalGoalObjectiveRepo.UpdateAppraisalGoalObjectiveIsSent(appraisalGoalObjectiveCode, responsibleKPIUserId.Value);
            _unitOfWork.Commit();

            var emailTemplate = PMSHelper.GetGoalObjectiveEmailTemplate(_unitOfWork, _mapper, (int)EmailTemplateTypesCode.SendAppraisalGoalObjective, record.AppraisalGoalSettingDetail);
            PMSHelper.SendMail(_unitOfWork, emailTemplate, actionBy, PMSHelper.GetUsers(_unitOfWork, [responsibleKPIUserId.Value]), SendMailData, appraisalGoalObjectiveCode, true);
        }

        /// <summary>
        /// Saves KPIs grouped by detail line: for each line that appears in the list, its stored
        /// KPIs are replaced by the posted set.
        /// </summary>
        public void SaveAppraisalGoalObjectiveKPI(List<AppraisalGoalObjectiveKPIDto> appraisalGoalObjectiveKPIs, int modifiedBy, DateTime modificationDate)
        {
            _unitOfWork.LogData = LogData;
            // Only detail lines present in the list are touched, so a line cannot be cleared of
            // KPIs through this method, and an empty list changes nothing before the final Commit.
            foreach (var detailCode in appraisalGoalObjectiveKPIs.Select(p => p.AppraisalGoalObjectiveDetailCode).Distinct())
            {
                var kpis = appraisalGoalObjectiveKPIs.Where(p => p.AppraisalGoalObjectiveDetailCode == detailCode).ToList();
                var stored = _unitOfWork.AppraisalGoalObjectiveKPIRepo.GetAllQueryable()
                    .Where(p => p.AppraisalGoalObjectiveDetailCode == detailCode).ToList();
                // Stored KPIs whose code is not posted for this line are removed.
                _unitOfWork.AppraisalGoalObjectiveKPIRepo.RemoveRange(stored.Where(s => !kpis.Any(k => k.AppraisalGoalObjectiveKPICode == s.AppraisalGoalObjectiveKPICode)));
                foreach (var kpi in kpis)
                {
                    // A posted KPI matching no stored code, such as a new one with no code, is
                    // added; a match is updated in place.
                    var entity = stored.FirstOrDefault(s => s.AppraisalGoalObjectiveKPICode == kpi.AppraisalGoalObjectiveKPICode);
                    if (entity is null)
                    {
                        _unitOfWork.AppraisalGoalObjectiveKPIRepo.Add(new AppraisalGoalObjectiveKPI
                        {
                            AppraisalGoalObjectiveDetailCode = detailCode,
                            KPIElementCode = kpi.KPIElementCode,
                            MeasureToolCode = kpi.MeasureToolCode,
                            Weight = kpi.Weight,
                            Target = kpi.Target
                        });
                        continue;
                    }
                    entity.KPIElementCode = kpi.KPIElementCode;
                    entity.MeasureToolCode = kpi.MeasureToolCode;
                    entity.Weight = kpi.Weight;
                    entity.Target = kpi.Target;
                    _unitOfWork.AppraisalGoalObjectiveKPIRepo.Edit(entity.AppraisalGoalObjectiveKPICode, entity);
                }
                // The parent objective's audit is updated once per detail line, so two lines of
                // the same objective write the same audit twice.
                _unitOfWork.AppraisalGoalObjectiveRepo.UpdateAppraisalGoalObjectiveAudit(
                    _unitOfWork.AppraisalGoalObjectiveRepo.GetAppraisalGoalObjectiveCodeByDetaileCode(detailCode), modifiedBy, modificationDate);
            }
            _unitOfWork.Commit();
        }

        public List<AppraisalGoalObjectiveKPIDto> GetAppraisalGoalObjectiveKPI(int appraisalGoalObjectiveDetailCode)
        {
            return [.. _unitOfWork.AppraisalGoalObjectiveKPIRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode)
                .Select(p => new AppraisalGoalObjectiveKPIDto
                {
                    AppraisalGoalObjectiveKPICode = p.AppraisalGoalObjectiveKPICode,
                    AppraisalGoalObjectiveDetailCode = p.AppraisalGoalObjectiveDetailCode,
                    KPIElementCode = p.KPIElementCode,
                    MeasureToolCode = p.MeasureToolCode,
                    Weight = p.Weight,
                    Target = p.Target
                })];
        }

        /// <summary>
        /// Forwards a setting detail and department pair to another user, creating the objective
        /// row if none exists, then mails the forward target.
        /// </summary>
        public void SaveForwardGoalObjective(AppraisalGoalObjectiveForwardDto model, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            // The lookup is not tracked, so changes to an existing row are saved only through
            // UpdateForwardStatus, not through change tracking.
            var entity = _unitOfWork.AppraisalGoalObjectiveRepo.GetAllQueryable().AsNoTracking()
                .FirstOrDefault(p => p.AppraisalGoalSettingDetailCode == model.AppraisalGoalSettingDetailCode && p.DepartmentCode == model.DepartmentCode);
            if (entity is null)
            {
                // The new row has no detail lines; Add later attaches lines to it because it
                // matches on the same pair.
                entity = new AppraisalGoalObjective
                {
                    AppraisalGoalSettingDetailCode = model.AppraisalGoalSettingDetailCode,
                    DepartmentCode = model.DepartmentCode,
                    ForwardStatus = (byte)ForwardStatus.Pending,
                    ForwardToUserId = model.ForwardToUserId,
                    Audit = CreateModify.CreateFactory(actionBy, model.Audit?.CreationDate ?? DateTime.Now, CreateModify.FillOptions.CreationProperties)
                };
                _unitOfWork.AppraisalGoalObjectiveRepo.Add(entity);
            }
            else
            {
                // Forwarding again resets the status to Pending and replaces the target user,
                // whatever the earlier outcome was.
                entity.ForwardStatus = (byte)ForwardStatus.Pending;
                entity.ForwardToUserId = model.ForwardToUserId;
                _unitOfWork.AppraisalGoalObjectiveRepo.UpdateForwardStatus(entity);
            }
            _unitOfWork.Commit();
            // The objective code is read after Commit so that a newly added row can carry its
            // generated code in the mail.
            SendForwardMail(model.AppraisalGoalSettingDetailCode, model.ForwardToUserId, entity.AppraisalGoalObjectiveCode, actionBy);
        }

        /// <summary>
        /// The user it was forwarded to hands the objective back as done; the manager taking it
        /// back blocks the forward.
        /// </summary>
        public void SaveForwardStatus(int appraisalGoalObjectiveCode, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.AppraisalGoalObjectiveRepo.GetByIdWithoutRelation(appraisalGoalObjectiveCode);
            if (entity is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            // Worked example: forwarded to user 7, a call by user 7 sets DonByForward, while a
            // call by any other user sets BlockByManger.
            entity.ForwardStatus = (byte)(entity.ForwardToUserId == actionBy ? ForwardStatus.DonByForward : ForwardStatus.BlockByManger);
            _unitOfWork.AppraisalGoalObjectiveRepo.UpdateForwardStatus(entity);
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Moves a forward to another user, restarts it as Pending, and mails the new target after
        /// the commit.
        /// </summary>
        public void UpdateForwardUser(int appraisalGoalObjectiveCode, int forwardToUserId, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.AppraisalGoalObjectiveRepo.GetByIdWithoutRelation(appraisalGoalObjectiveCode);
            if (entity is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            entity.ForwardToUserId = forwardToUserId;
            entity.ForwardStatus = (byte)ForwardStatus.Pending;
            _unitOfWork.AppraisalGoalObjectiveRepo.UpdateForwardStatus(entity);
            _unitOfWork.Commit();
            SendForwardMail(entity.AppraisalGoalSettingDetailCode, forwardToUserId, appraisalGoalObjectiveCode, actionBy);
        }

        public int? GetForwardUserId(int appraisalGoalObjectiveCode)
        {
            return _unitOfWork.AppraisalGoalObjectiveRepo.GetForwardUserId(appraisalGoalObjectiveCode);
        }

        /// <summary>
        /// Returns 0 when the setting detail does not exist, because FirstOrDefault on an int
        /// projection yields its default.
        /// </summary>
        private int GetEvaluationCode(int appraisalGoalSettingDetailCode)
        {
            return _unitOfWork.AppraisalGoalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode)
                .Select(p => p.EvaluationCode).FirstOrDefault();
        }

        /// <summary>
        /// Each line gets its own audit object copied from the shared one, so lines never share one
        /// instance; Approved is left unset, so a new line starts undecided.
        /// </summary>
        private static AppraisalGoalObjectiveDetail NewDetail(AppraisalGoalObjectiveDetailBaseDto dto, int evaluationCode, CreateModify audit)
        {
            return new AppraisalGoalObjectiveDetail
            {
                ObjectiveCode = dto.ObjectiveCode,
                MeasureToolCode = dto.MeasureToolCode,
                EvaluationCode = evaluationCode,
                Weight = dto.Weight,
                Target = dto.Target,
                WeightForGoal = dto.WeightForGoal,
                Comment = dto.Comment,
                Audit = CreateModify.CreateFactory(audit.CreatedBy, audit.CreationDate, CreateModify.FillOptions.CreationProperties)
            };
        }

        /// <summary>
        /// First throws when the setting detail is missing; the includes supply the fields the
        /// forward email template reads.
        /// </summary>
        private void SendForwardMail(int appraisalGoalSettingDetailCode, int forwardToUserId, int appraisalGoalObjectiveCode, int actionBy)
        {
            var detail = _unitOfWork.AppraisalGoalSettingDetailRepo.GetAllQueryable()
                .Include(p => p.AppraisalGoalSetting).ThenInclude(p => p.AppraisalSetting).ThenInclude(p => p.Evaluation)
                .Include(p => p.CompanyGoal).Include(p => p.GoalType).Include(p => p.MeasureTool)
                .First(p => p.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode);
            var emailTemplate = PMSHelper.GetGoalObjectiveEmailTemplate(_unitOfWork, _mapper, (int)EmailTemplateTypesCode.SendForwerdAppraisalGoalObjective, detail);
            PMSHelper.SendMail(_unitOfWork, emailTemplate, actionBy, PMSHelper.GetUsers(_unitOfWork, [forwardToUserId]), SendMailData, appraisalGoalObjectiveCode, true);
        }
    }
}
