/*
 * Serves the goal-setting screens of a performance appraisal module. It lists, reads, adds, edits
 * and removes goal settings that hang off an appraisal setting, keeps the responsible department
 * managers for each goal detail, and emails those managers. Every writing method first copies
 * LogData onto the unit of work, works through the repositories and ends with Commit, so callers
 * must set LogData before calling one. The grid merges saved goal settings owned by the user with
 * appraisal settings that have none yet. Sending flags the record as sent, mails each detail's
 * managers a template filled for that detail, then flags the mail as sent.
 */
using AutoMapper;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;
using DALTATO.Exceptions;
using Microsoft.EntityFrameworkCore;
using BLL.PMS.Helper;
using System.Linq.Expressions;
using DALTATO.ExtensionMethods;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public partial class AppraisalGoalSettingAppService(IUnitOfWork unitOfWork, IMapper mapper) : IAppraisalGoalSettingAppService
    {
        private readonly IMapper _mapper = mapper;
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        /// <summary>
        /// Caller-supplied logging context; each writing method hands it to the unit of work before
        /// changing anything, so it must be set first.
        /// </summary>
        public LogData? LogData { get; set; }
        /// <summary>
        /// Passed unchanged to PMSHelper.SendMail by both sending methods.
        /// </summary>
        public SendMailData? SendMailData { get; set; }

        #region AppraisalGoalSetting

        /// <summary>
        /// Saved goal settings come first in the result. For an unsent search, appraisal settings
        /// without any goal setting are appended after them. Those rows carry only
        /// AppraisalSettingCode, EvaluationName and PYear and have no AppraisalGoalSettingCode set,
        /// which tells the grid that a goal setting still has to be created for them.
        /// </summary>
        public List<AppraisalGoalSettingGridDto> GetAllSearch(PerformanceCommonSearchDto search, int actionBy)
        {
            List<AppraisalGoalSettingGridDto> resullt = [];
            List<AppraisalGoalSettingGridDto> savedAppraisalGoalSettings = GetSavedAppraisalGoalSettingByUser(search, actionBy);
            resullt.AddRange(savedAppraisalGoalSettings);
            // A sent search returns only saved records, because an appraisal setting with no goal
            // setting cannot have been sent.
            if (!search.IsSent)
            {
                List<AppraisalGoalSettingGridDto> notSavedAppraisalGoalSettings = GetAppraisalSettingByUser(search, actionBy);
                resullt.AddRange(notSavedAppraisalGoalSettings);
            }
            return resullt;
        }

        /// <summary>
        /// Limits rows to goal settings whose appraisal setting names actionBy as the responsible
        /// KPI user. With both filters the query becomes SQL, and the language check inside the
        /// projection picks which name column is returned.
        /// </summary>
        public List<AppraisalGoalSettingGridDto> GetSavedAppraisalGoalSettingByUser(PerformanceCommonSearchDto search, int actionBy)
        {
            var data = _unitOfWork.AppraisalGoalSettingRepo.GetAllSearch()
             .Where(p => p.AppraisalSetting.ResponsibleKPIUserId == actionBy)
             .AsQueryable();

            // Quick search matches either evaluation name by substring but the year only by its
            // full text, so "20" can match a name containing "20" but never a year. This branch
            // applies no IsSendMail filter, so sent and unsent records both come back.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                data = data.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                (p.AppraisalSetting.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                p.AppraisalSetting.Evaluation.Name.Contains(search.SrchQuickSearch) ||
                p.AppraisalSetting.PYear.ToString() == search.SrchQuickSearch)
                );
            }
            else
            {
                // The field search filters by the evaluation code and year that were given. It
                // always keeps only rows whose IsSendMail equals search.IsSent, which splits the
                // grid into sent and unsent tabs.
                data = data
               .WhereIf(search.SerchEvaluationCode.HasValue, p => p.AppraisalSetting.EvaluationCode == search.SerchEvaluationCode)
               .WhereIf(search.SerchPYear.HasValue, p => p.AppraisalSetting.PYear == search.SerchPYear)
               .WhereIf(search.SerchPYear.HasValue, p => p.AppraisalSetting.PYear == search.SerchPYear)
               .Where(p => p.IsSendMail == search.IsSent);
            }

            // CanSentMail is true only when every detail has at least one responsible. A goal
            // setting with no details also gets true, because All over an empty set is true.
            // AppraisalGoalSettingCount is the number of details.
            return [.. data.Select(p => new AppraisalGoalSettingGridDto()
            {
                AppraisalGoalSettingCode = p.AppraisalGoalSettingCode,
                AppraisalSettingCode = p.AppraisalSettingCode,
                EvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.AppraisalSetting.Evaluation.Arabic_Name : p.AppraisalSetting.Evaluation.Name,
                AppraisalGoalSettingCount = p.AppraisalGoalSettingDetails.Count(),
                PYear = p.AppraisalSetting.PYear,
                IsSent = p.IsSent,
                IsSendMail = p.IsSendMail,
                CanSentMail = p.AppraisalGoalSettingDetails.All(d => d.AppraisalGoalSettingResponsibles != null && d.AppraisalGoalSettingResponsibles.Any())
            })];
        }

        /// <summary>
        /// Finds appraisal settings for which actionBy is the responsible KPI user and that have no
        /// goal setting yet, i.e. the ones still waiting to be set up. The search rules match the
        /// saved query, but there is no IsSendMail filter because nothing has been saved.
        /// </summary>
        public List<AppraisalGoalSettingGridDto> GetAppraisalSettingByUser(PerformanceCommonSearchDto search, int actionBy)
        {
            var data = _unitOfWork.AppraisalSettingRepo.GetAllSearch()
             .Where(p => p.ResponsibleKPIUserId == actionBy && !p.AppraisalGoalSettings.Any());

            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                data = data.Where(p => p.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                p.Evaluation.Name.Contains(search.SrchQuickSearch) ||
                p.PYear.ToString() == search.SrchQuickSearch);
            }
            else
            {
                data = data
               .WhereIf(search.SerchEvaluationCode.HasValue, p => p.EvaluationCode == search.SerchEvaluationCode)
               .WhereIf(search.SerchPYear.HasValue, p => p.PYear == search.SerchPYear);
            }

            return [.. data.Select(p => new AppraisalGoalSettingGridDto()
            {
                AppraisalSettingCode = p.AppraisalSettingCode,
                EvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.Evaluation.Arabic_Name : p.Evaluation.Name,
                PYear = p.PYear
            })];
        }

        /// <summary>
        /// Loads the goal setting for editing and throws CustomException with NotExistdata when it
        /// is missing. Details are mapped with their lookup codes rather than names, so the edit
        /// form can bind them to its selectors.
        /// </summary>
        public AppraisalGoalSettingByIdDto GetById(int id)
        {
            var record = _unitOfWork.AppraisalGoalSettingRepo.GetById(id);
            if (record is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }

            return new AppraisalGoalSettingByIdDto()
            {
                AppraisalGoalSettingCode = record.AppraisalGoalSettingCode,
                AppraisalSettingCode = record.AppraisalSettingCode,
                AppraisalGoalSettingDetails = [.. record.AppraisalGoalSettingDetails.Select(x => new AppraisalGoalSettingDetailDto()
                {
                    AppraisalGoalSettingDetailCode = x.AppraisalGoalSettingDetailCode,
                    AppraisalGoalSettingCode = x.AppraisalGoalSettingCode,
                    CompanyGoalCode = x.CompanyGoalCode,
                    GoalTypeCode = x.GoalTypeCode,
                    MeasureToolCode = x.MeasureToolCode,
                    Weight = x.Weight,
                    Target = x.Target
                })]
            };
        }

        /// <summary>
        /// Read-only view of the goal setting. The language is checked once and reused, so the
        /// evaluation, company goal, goal type and measure tool names all appear in the same
        /// language.
        /// </summary>
        public AppraisalGoalSettingForDetailDto GetDetails(int id)
        {
            var record = _unitOfWork.AppraisalGoalSettingRepo.GetDetails(id);
            if (record is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            var isArabicLanguage = HeaderDataProperties.CurrentLanguage == Languages.Arabic;
            return new AppraisalGoalSettingForDetailDto()
            {
                AppraisalGoalSettingCode = record.AppraisalGoalSettingCode,
                EvaluationName = isArabicLanguage ? record.AppraisalSetting.Evaluation.Arabic_Name : record.AppraisalSetting.Evaluation.Name,
                AppraisalGoalSettingDetails = [.. record.AppraisalGoalSettingDetails.Select(x => new AppraisalGoalSettingDetailForDetailDto()
                {
                    AppraisalGoalSettingDetailCode = x.AppraisalGoalSettingDetailCode,
                    AppraisalGoalSettingCode = x.AppraisalGoalSettingCode,
                    CompanyGoalName = isArabicLanguage ? x.CompanyGoal.Arabic_Name : x.CompanyGoal.Name,
                    GoalTypeName = isArabicLanguage ? x.GoalType.Arabic_Name : x.GoalType.Name,
                    MeasureToolName = isArabicLanguage ? x.MeasureTool.Arabic_Name : x.MeasureTool.Name,
                    Weight = x.Weight,
                    Target = x.Target
                })]
            };
        }

        /// <summary>
        /// Throws when the record is missing; otherwise it removes it and returns whatever Commit
        /// reports.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.AppraisalGoalSettingRepo.GetById(id);
            if (entity is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            _unitOfWork.AppraisalGoalSettingRepo.Remove(entity);
            var result = _unitOfWork.Commit();
            return result;
        }

        /// <summary>
        /// Maps the DTO and stamps every detail with its appraisal setting's evaluation code before
        /// adding, so details never keep the code that came from the client.
        /// </summary>
        public void Add(AppraisalGoalSettingAddDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<AppraisalGoalSetting>(model);
            SetAppraisalEvaluationCode(entity);
            _unitOfWork.AppraisalGoalSettingRepo.Add(entity);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// The stored record is loaded only to prove the code exists. The freshly mapped entity,
        /// not that record, is what is passed to Edit, after its details are stamped with the
        /// evaluation code.
        /// </summary>
        public void Edit(AppraisalGoalSettingEditDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<AppraisalGoalSetting>(model);
            var record = _unitOfWork.AppraisalGoalSettingRepo.GetById(model.AppraisalGoalSettingCode);
            if (record is null)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            SetAppraisalEvaluationCode(entity);
            _unitOfWork.AppraisalGoalSettingRepo.Edit(entity);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Reads the evaluation code once for the parent appraisal setting and copies it onto every
        /// detail. With no details, nothing changes.
        /// </summary>
        private void SetAppraisalEvaluationCode(AppraisalGoalSetting entity)
        {
            var evaluationCode = _unitOfWork.AppraisalSettingRepo.GetAppraisalSettingEvaluationCode(entity.AppraisalSettingCode);
            foreach (var record in entity.AppraisalGoalSettingDetails)
            {
                record.EvaluationCode = evaluationCode;
            }
        }
        #endregion

        #region AppraisalGoalSettingResponsible
        /// <summary>
        /// Validation runs first, so a duplicate throws before anything is staged. The parent goal
        /// setting's audit fields are then updated with modifiedBy and modificationDate. A
        /// responsible that has a code is edited by that code; one without a code is added. A
        /// single Commit saves both the audit update and the responsible.
        /// </summary>
        public void SaveAppraisalGoalSettingResponsible(AppraisalGoalSettingResponsibleDto responsibleDto, int modifiedBy, DateTime modificationDate)
        {
            CheckDetailResponsibleValidation(responsibleDto);
            _unitOfWork.LogData = LogData;
            var appraisalGoalSettingCode = _unitOfWork.AppraisalGoalSettingRepo.GetAppraisalSettingGoalCodeByDetaileCode(responsibleDto.AppraisalGoalSettingDetailCode);
            _unitOfWork.AppraisalGoalSettingRepo.UpdateAppraisalGoalSettingAudit(
                appraisalGoalSettingCode,
                modifiedBy,
                modificationDate);
            var entity = _mapper.Map<AppraisalGoalSettingResponsible>(responsibleDto);
            if (responsibleDto.AppraisalGoalSettingResponsibleCode.HasValue)
            {
                _unitOfWork.AppraisalGoalSettingResponsibleRepo.Edit(responsibleDto.AppraisalGoalSettingResponsibleCode.GetValueOrDefault(), entity);
            }
            else
            {
                _unitOfWork.AppraisalGoalSettingResponsibleRepo.Add(entity);
            }
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Checks the other responsibles of the same detail, leaving out the row being edited by
        /// comparing codes. When adding, the code has no value, so every existing row of the detail
        /// is checked. The first rule allows one responsible per department on a detail. The second
        /// rejects a repeated manager and department pair, with its own message.
        /// </summary>
        private void CheckDetailResponsibleValidation(AppraisalGoalSettingResponsibleDto responsibleDto)
        {
            var manager = _unitOfWork.AppraisalGoalSettingResponsibleRepo.GetAll()
                .Where(p => p.AppraisalGoalSettingDetailCode == responsibleDto.AppraisalGoalSettingDetailCode)
                .Where(p => p.DeparmentCode == responsibleDto.DeparmentCode)
                .Where(p => p.AppraisalGoalSettingResponsibleCode != responsibleDto.AppraisalGoalSettingResponsibleCode);
            if (manager.Any())
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgManagerHasBeenAddedToDepartment);
            }

            var managerAndSection = _unitOfWork.AppraisalGoalSettingResponsibleRepo.GetAll()
                .Where(p => p.AppraisalGoalSettingDetailCode == responsibleDto.AppraisalGoalSettingDetailCode)
                .Where(p => p.MangerUserCode == responsibleDto.MangerUserCode && p.DeparmentCode == responsibleDto.DeparmentCode)
                .Where(p => p.AppraisalGoalSettingResponsibleCode != responsibleDto.AppraisalGoalSettingResponsibleCode);
            if (managerAndSection.Any())
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgCantDuplicatMangerCodeWithDepartment);
            }
        }
        /// <summary>
        /// Reads the responsible to reach its detail's parent goal setting, stamps that goal
        /// setting's audit fields, then removes the responsible. One Commit saves the audit update
        /// and the removal together.
        /// </summary>
        public void DeleteAppraisalGoalSettingResponsible(int responsibleCode, int modifiedBy, DateTime modificationDate)
        {
            _unitOfWork.LogData = LogData;
            var appraisalGoalSettingCode = _unitOfWork.AppraisalGoalSettingResponsibleRepo.GetById(responsibleCode).AppraisalGoalSettingDetail.AppraisalGoalSettingCode;
            _unitOfWork.AppraisalGoalSettingRepo.UpdateAppraisalGoalSettingAudit(
                appraisalGoalSettingCode,
                modifiedBy,
                modificationDate);
            _unitOfWork.AppraisalGoalSettingResponsibleRepo.Remove(_unitOfWork.AppraisalGoalSettingResponsibleRepo.GetById(responsibleCode));
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Returns the responsibles of one detail as DTOs; the list is empty when the detail has
        /// none.
        /// </summary>
        public List<AppraisalGoalSettingResponsibleDto> GetAppraisalGoalSettingDetailResponsible(int appraisalGoalSettingDetailCode)
        {
            var data = _unitOfWork.AppraisalGoalSettingResponsibleRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode)
                .Select(x => new AppraisalGoalSettingResponsibleDto()
                {
                    AppraisalGoalSettingResponsibleCode = x.AppraisalGoalSettingResponsibleCode,
                    AppraisalGoalSettingDetailCode = x.AppraisalGoalSettingDetailCode,
                    DeparmentCode = x.DeparmentCode,
                    MangerUserCode = x.MangerUserCode,
                    PositionCode = x.PositionCode
                });
            return [.. data];
        }
        #endregion

        #region SendMail
        /// <summary>
        /// Only the appraisal setting's responsible KPI user may send; anyone else gets the same
        /// NotExistdata error as a missing record. IsSent is committed before any mail goes out, so
        /// it stays set even if a later mail step throws. IsSendMail is set and committed only
        /// after the loop.
        /// </summary>
        public void SendToDepartmentManagersAndSendMail(int appraisalGoalSettingCode, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            var record = _unitOfWork.AppraisalGoalSettingRepo.GetById(appraisalGoalSettingCode);
            if (record.AppraisalSetting.ResponsibleKPIUserId != actionBy)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }
            _unitOfWork.AppraisalGoalSettingRepo.UpdateAppraisalGoalSettingIsSent(appraisalGoalSettingCode);
            _unitOfWork.Commit();
            // Each detail with responsibles gets its own mail, filled for that detail; details
            // without responsibles are skipped.
            foreach (var details in record.AppraisalGoalSettingDetails)
            {
                if (details.AppraisalGoalSettingResponsibles != null && details.AppraisalGoalSettingResponsibles.Count > 0)
                {
                    var emailTemplate = GetEmailTemplate(record, details);
                    List<int> managerUserCodes = [.. details.AppraisalGoalSettingResponsibles.Select(p => p.MangerUserCode)];
                    // Manager user codes are looked up as security users to get their email and
                    // names; a missing EmployeeCode becomes 0.
                    List<EmployeeDto> employees = [.. _unitOfWork.SecurityUserRepo.GetSecurityUserByCods(managerUserCodes).Select(p => new EmployeeDto()
                    {
                        EMail = p.Email,
                        Name = p.Name,
                        Arabic_Name = p.Arabic_Name,
                        EmployeeCode = p.EmployeeCode.GetValueOrDefault()
                    })];
                    PMSHelper.SendMail(_unitOfWork
                        , emailTemplate
                        , actionBy
                        , employees
                        , SendMailData
                        , appraisalGoalSettingCode
                        , true);
                }
            }
            _unitOfWork.AppraisalGoalSettingRepo.UpdateAppraisalGoalSettingIsSendMail(appraisalGoalSettingCode);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Resends the same per-detail mails as SendToDepartmentManagersAndSendMail with the same
        /// owner check, but leaves IsSent alone and only sets and commits IsSendMail.
        /// </summary>
        public void SendMail(int appraisalGoalSettingCode, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            var record = _unitOfWork.AppraisalGoalSettingRepo.GetById(appraisalGoalSettingCode);
            if (record.AppraisalSetting.ResponsibleKPIUserId != actionBy)
            {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }

            foreach (var details in record.AppraisalGoalSettingDetails)
            {
                if (details.AppraisalGoalSettingResponsibles != null && details.AppraisalGoalSettingResponsibles.Count > 0)
                {
                    var emailTemplate = GetEmailTemplate(record, details);
                    List<int> managerUserCodes = [.. details.AppraisalGoalSettingResponsibles.Select(p => p.MangerUserCode)];
                    List<EmployeeDto> employees = [.. _unitOfWork.SecurityUserRepo.GetSecurityUserByCods(managerUserCodes).Select(p => new EmployeeDto()
                    {
                        EMail = p.Email,
                        Name = p.Name,
                        Arabic_Name = p.Arabic_Name,
                        EmployeeCode = p.EmployeeCode.GetValueOrDefault()
                    })];
                    PMSHelper.SendMail(_unitOfWork
                        , emailTemplate
                        , actionBy
                        , employees
                        , SendMailData
                        , appraisalGoalSettingCode
                        , true);
                }
            }
            _unitOfWork.AppraisalGoalSettingRepo.UpdateAppraisalGoalSettingIsSendMail(appraisalGoalSettingCode);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Loads the stored template by its fixed id and maps it to the shared DTO. It then fills a
        /// field set with the evaluation name and year plus the detail's company goal, goal type
        /// and measure tool names, in both English and Arabic. Only the body is run through
        /// RazorParse with those fields; the subject stays as stored.
        /// </summary>
        private SharedKernel.Global.Dto.EmailTemplateDto GetEmailTemplate(AppraisalGoalSetting appraisalGoalSetting, AppraisalGoalSettingDetail appraisalGoalSettingDetails)
        {
            var emailTemplate = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(484);
            var emailBodyWithTokenAndSubjetc = _mapper.Map<SharedKernel.Global.Dto.EmailTemplateDto>(emailTemplate);

            var appraisalGoalSettingFields = new AppraisalGoalSettingFields();
            appraisalGoalSettingFields.Name = appraisalGoalSetting.AppraisalSetting.Evaluation.Name;
            appraisalGoalSettingFields.Arabic_Name = appraisalGoalSetting.AppraisalSetting.Evaluation.Arabic_Name;
            appraisalGoalSettingFields.PYear = appraisalGoalSetting.AppraisalSetting.PYear.ToString();
            appraisalGoalSettingFields.CompanyGoalName = appraisalGoalSettingDetails.CompanyGoal.Name;
            appraisalGoalSettingFields.CompanyGoalNameAR = appraisalGoalSettingDetails.CompanyGoal.Arabic_Name;
            appraisalGoalSettingFields.GoalTypeName = appraisalGoalSettingDetails.GoalType.Name;
            appraisalGoalSettingFields.GoalTypeNameAR = appraisalGoalSettingDetails.GoalType.Arabic_Name;
            appraisalGoalSettingFields.MeasureToolName = appraisalGoalSettingDetails.MeasureTool.Name;
            appraisalGoalSettingFields.MeasureToolNameAR = appraisalGoalSettingDetails.MeasureTool.Arabic_Name;
            
            emailBodyWithTokenAndSubjetc.Body = emailBodyWithTokenAndSubjetc.Body.RazorParse(appraisalGoalSettingFields);
            return emailBodyWithTokenAndSubjetc;
        }
        #endregion

        #region Department
        /// <summary>
        /// Returns the departments for which actionBy is the manager on the given detail. The
        /// department codes are loaded into a list first and then used in a Contains filter on
        /// departments. If actionBy manages none, the result is empty.
        /// </summary>
        public List<DepartmentDto> GetDepartmentsByGoalSettingDetailCode(int appraisalGoalSettingDetailCode, int actionBy)
        {
            var listDeparmentCodeForUser = _unitOfWork.AppraisalGoalSettingResponsibleRepo.GetAllQueryable()
                .Where(p => p.AppraisalGoalSettingDetailCode == appraisalGoalSettingDetailCode)
                .Where(p => p.MangerUserCode == actionBy)
                .Select(p => p.DeparmentCode)
                .ToList();
            return _unitOfWork.DepartmentRepo.GetAllQueryable()
               .Where(p => listDeparmentCodeForUser.Contains(p.DepartmentCode))
               .Select(p => new DepartmentDto()
               {
                   Name = p.Name,
                   Arabic_Name = p.Arabic_Name,
                   DepartmentCode = p.DepartmentCode
               })
               .ToList();
        }

        #endregion

    }
}
