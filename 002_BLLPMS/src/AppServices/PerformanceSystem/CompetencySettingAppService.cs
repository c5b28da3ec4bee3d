/*
 * Manages the competency settings attached to one appraisal setting detail. It builds grid rows
 * for the user responsible for competencies, loads and saves the weighted competency-type rows,
 * removes one row, and submits a detail. Save checks the incoming list, compares it with the
 * stored rows to remove, edit or add, and commits. It then seeds equally weighted competency rows
 * for settings that have none and commits a second time. Submitting first checks that every
 * sub-evaluation employee has an evaluator, then flags and commits the detail, and only then
 * emails employees and managers. Every step goes through the shared unit of work, which receives
 * LogData before writes.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DAL.PMS;
using ApplicationContext = DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Helper;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;
using DALTATO.Dapper;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    /// <summary>
    /// Implements the competency-setting service contract and ILogData; callers set LogData before
    /// calling Save or Remove so the unit of work can use it when committing.
    /// </summary>
    public class CompetencySettingAppService : ICompetencySettingAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Copied into the unit of work at the start of Save and Remove.
        /// </summary>
        public LogData LogData { get; set; }
        public SendMailData SendMailData { get; set; }
        public CompetencySettingAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// Returns one grid row per appraisal setting detail of the given appraisal setting,
        /// limited to details whose owning setting names actionBy as ResponsibleCompetencyUserId
        /// and whose CompetencyPercentage is above zero.
        /// </summary>
        public List<CompetencySettingGridDto> GetAllSearch(int appraisalSettingCode, int actionBy)
        {
            #region Get Master Data
            // The chained Where calls act as a single AND filter, and the query stays an
            // IQueryable until ToList in the projection below.
            var q = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable().Where(p => p.AppraisalSetting.ResponsibleCompetencyUserId == actionBy).Where(p => p.AppraisalSettingCode == appraisalSettingCode).Where(p => p.CompetencyPercentage > 0);
            #endregion
            #region Filteration & Order
            // Arabic or English names are chosen per row from
            // HeaderDataProperties.IsArabicLanguage. PeriodCount counts period details with either
            // competency date set: from-only, neither, to-only gives 2. CanSubmit is false when no
            // competency settings exist, otherwise CanSubmitCompetencySetting decides. CanEdit
            // turns false once SubmitSubCompetencySetting has flagged the detail.
            var result = q.Select(p => new CompetencySettingGridDto() {
                AppraisalSettingCode = p.AppraisalSettingCode,
                AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                EvaluationName = HeaderDataProperties.IsArabicLanguage ? p.AppraisalSetting.Evaluation.Arabic_Name : p.AppraisalSetting.Evaluation.Name,
                PYear = p.AppraisalSetting.PYear,
                SubEvaluationCode = p.SubEvaluationCode,
                SubEvaluationName = HeaderDataProperties.IsArabicLanguage ? p.SubEvaluation.Arabic_Name : p.SubEvaluation.Name,
                PeriodCount = p.AppraisalSettingPeriodDetails.Count(p => p.CompetencyFromDate.HasValue || p.CompetencyToDate.HasValue),
                CanSubmit =p.AppraisalCompetencySettings!=null
                && p.AppraisalCompetencySettings.Count > 0
                ? CanSubmitCompetencySetting(p.AppraisalCompetencySettings)
                : false,
                CanEdit = !p.SubmitCompetencySetting,
            }).ToList();
            #endregion
            return result;
        }

        /// <summary>
        /// Walks the settings tree and returns false at the first incomplete branch, true when
        /// every checked branch is filled. Only rule codes 1 and 2 are inspected; settings with
        /// other rule codes pass unchecked. An empty collection yields true, but the grid only
        /// calls this when at least one setting exists.
        /// </summary>
        static bool CanSubmitCompetencySetting(ICollection<CompetencySetting> competencySettings)
        {
            // Every rule-code-2 setting needs at least one attendance row.
            if (competencySettings.Where(p => p.CompetencyRuleCode == 2).Any(p => p.CompetencySettingAttendances == null || !p.CompetencySettingAttendances.Any())) {
                return false;
            }

            // Rule-code-1 settings form the branch checked in depth below.
            var competencySettingTypeManager = competencySettings.Where(p => p.CompetencyRuleCode == 1).ToList();
            // Each rule-code-1 setting needs at least one competency type setting.
            if (competencySettingTypeManager.Any(p => p.CompetencyTypeSettings == null || !p.CompetencyTypeSettings.Any())) {
                return false;
            }

            // Flattens the type settings of all rule-code-1 settings so each one can be checked
            // for details.
            var competencyTypeSettingsList = competencySettingTypeManager.SelectMany(p => p.CompetencyTypeSettings).ToList();
            // Each of those type settings needs at least one detail row.
            if (competencyTypeSettingsList.Any(p => p.CompetencyTypeSettingDetails == null || !p.CompetencyTypeSettingDetails.Any())) {
                return false;
            }

            // Only details with EvaluationTypeCode 2 need a manager evaluator; details with other
            // evaluation types are not checked further.
            var competencyTypeSettingDetailsList = competencyTypeSettingsList.SelectMany(p => p.CompetencyTypeSettingDetails).Where(p => p.EvaluationTypeCode == 2).ToList();

            if (competencyTypeSettingDetailsList != null&& competencyTypeSettingDetailsList.Any())
            {
                // A type-2 detail without its manager evaluation object fails the check outright.
                if (competencyTypeSettingDetailsList.Any(p => p.CompetencyManagerEvaluations == null)) {
                    return false;
                }

                var competencyTypeSettingDetailManagerEvaluationList = competencyTypeSettingDetailsList.Select(p => p.CompetencyManagerEvaluations).ToList();
                // Each manager evaluation needs at least one manager user or at least one manager
                // hierarchy: zero users with two hierarchies passes, zero of both returns false.
                foreach (var item in competencyTypeSettingDetailManagerEvaluationList)
                {
                    if (item.CompetencyManagerUsers == null || !item.CompetencyManagerUsers.Any())
                    {
                        if (item.CompetencyManagerHierarchies == null || !item.CompetencyManagerHierarchies.Any())
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Loads every competency setting of the detail. When none exist it returns only the
        /// sub-evaluation name read from the detail itself, so the form can open empty.
        /// </summary>
        public CompetencySettingByIdMasterDto GetById(int appraisalSettingDetailCode)
        {
            var model = _unitOfWork.CompetencySettingRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode)
                .ToList();
            if (model == null || model.Count == 0)
            {
                // Yields a null name when no detail has this code.
                var subEvaluationNameQ = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingDetailCode == appraisalSettingDetailCode)
                .Select(p=> HeaderDataProperties.IsArabicLanguage? p.SubEvaluation.Arabic_Name : p.SubEvaluation.Name).FirstOrDefault();

                return new CompetencySettingByIdMasterDto()
                {
                    SubEvaluationName = subEvaluationNameQ
                };
            }


            // The name is read from the first row through AppraisalSettingDetail.SubEvaluation, so
            // those navigations must be populated on the loaded rows.
            var result = new CompetencySettingByIdMasterDto()
            {
                SubEvaluationName = HeaderDataProperties.IsArabicLanguage ? model.FirstOrDefault().AppraisalSettingDetail.SubEvaluation.Arabic_Name : model.FirstOrDefault().AppraisalSettingDetail.SubEvaluation.Name,
                CompetencySettings = model.Select(p => new CompetencySettingByIdDto
                {
                    CompetencySettingCode = p.CompetencySettingCode,
                    AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                    CompetencyTypeCode = p.CompetencyTypeCode,
                    CompetencyRuleCode = p.CompetencyRuleCode,
                    Weight = p.Weight
                }).ToList()
            };

            return result;
        }

        /// <summary>
        /// Treats modelList as the complete set of settings for one appraisal setting detail, taken
        /// from the first item. Stored rows missing from the list are removed, rows with codes are
        /// edited and rows with code 0 are added.
        /// </summary>
        public void Save(List<CompetencySettingDto> modelList)
        {
            // Weights must total exactly 100: 40+35+25 passes, 40+35+24 throws.
            var sumWeight = modelList.Sum(p => p.Weight);
            if (sumWeight != 100) {
                throw new CustomException(PerformanceSystemCommonRes.MsgWeightPercentMustBe100);
            }

            // Each competency type may appear once; two rows with the same type code throw. Both
            // checks run before any database work, so a rejected list changes nothing.
            var competencyTypeGroups = modelList.GroupBy(e => e.CompetencyTypeCode).Any(g => g.Count() > 1);
            if (competencyTypeGroups)
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgDuplicateCompetencyType);
            }

            _unitOfWork.LogData = LogData;

            // Mapped entities keep the DTO codes: a code above zero marks an existing row, zero
            // marks a new one.
            var mappedModels = _mapper.Map<List<CompetencySettingDto>, List<CompetencySetting>>(modelList);
            // Stored rows are looked up by the first item's detail code only.
            var databaseModels = _unitOfWork.CompetencySettingRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingDetailCode == modelList.FirstOrDefault().AppraisalSettingDetailCode).ToList();
            if (databaseModels != null && databaseModels.Count != 0)
            {
                // Stored codes {10,11,12} against incoming codes {10,12,0} remove 11, edit 10 and
                // 12, and add the row with code 0.
                var entityCompetencySettingCodeList = mappedModels.Where(p => p.CompetencySettingCode > 0).Select(p => p.CompetencySettingCode).ToList();
                var removeData = databaseModels.Where(p => !entityCompetencySettingCodeList.Contains(p.CompetencySettingCode)).ToList();
                if (removeData != null && removeData.Any())
                {
                    foreach (var item in removeData)
                    {
                        _unitOfWork.CompetencySettingRepo.Remove(item);
                    }
                }
                // Edits run only inside this branch, so when nothing is stored yet, items carrying
                // a code above zero are neither edited nor added.
                var editData = mappedModels.Where(p => p.CompetencySettingCode > 0).ToList();
                if (editData != null && editData.Any())
                {
                    foreach (var item in editData)
                    {
                        _unitOfWork.CompetencySettingRepo.Edit(item);
                    }
                }
            }
            // New rows are added whether or not stored rows existed.
            var addData = mappedModels.Where(p => p.CompetencySettingCode == 0).ToList();
            if (addData != null && addData.Any())
            {
                _unitOfWork.CompetencySettingRepo.AddRange(addData);
            }
            // One commit covers removes, edits and adds, and it happens before seeding so new rows
            // have their generated codes.
            _unitOfWork.Commit();

            // Re-reads the detail's settings to pick up the codes just generated.
            var data = _unitOfWork.CompetencySettingRepo.GetAllQueryable()
                .Where(p => p.AppraisalSettingDetailCode == modelList.FirstOrDefault().AppraisalSettingDetailCode).ToList();

            var competencyTypeSettingList = new List<CompetencyTypeSetting>();
            foreach (var competency in data)
            {
                // Only settings with no competency type settings are seeded; settings that already
                // have some are left as they are.
                if (_unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable().Where(x => competency.CompetencySettingCode == x.CompetencySettingCode).ToList().Count == 0)
                {
                    var competencySetting = _unitOfWork.CompetencySettingRepo.GetAllQueryable().Where(p => p.CompetencySettingCode == competency.CompetencySettingCode).FirstOrDefault();
                    // Collects the competencies linked to the setting's competency type through
                    // the competency/type link table.
                    var competencyByCompetencyTypelist = _unitOfWork.CompetencyCompetencyTypeRepo.GetAllQueryable().Include(p=> p.Competency).Where(p => p.CompetencyTypeCode == competencySetting.CompetencyTypeCode).Select(p => p.Competency).ToList();

                    // Splits 100 evenly and rounds to two decimals: 4 competencies get 25 each, 3
                    // get 33.33 each (total 99.99). A type with no competencies yields an empty
                    // list, so the division is never used.
                    var list = competencyByCompetencyTypelist.Select(p => new CompetencyTypeSetting
                    {
                        CompetencySettingCode = competency.CompetencySettingCode,
                        CompetencyCode = p.CompetencyCode,
                        Weight = (float)Math.Round(100.0 / competencyByCompetencyTypelist.Count, 2)
                }).ToList();

                    competencyTypeSettingList.AddRange(list);
                }

            }
            if (competencyTypeSettingList.Count > 0)
            {
                // Uses the first DTO's CreatedBy when positive, otherwise its ModifiedBy, or 0
                // when both are null; that DTO's Audit must be non-null.
                int actionBy = modelList[0].Audit.CreatedBy.GetValueOrDefault() > 0 ? modelList[0].Audit.CreatedBy.GetValueOrDefault() : modelList[0].Audit.ModifiedBy.GetValueOrDefault();

                // Each seeded row gets a fresh audit stamped with the local current time.
                competencyTypeSettingList.ForEach(x=> {
                    x.Audit = new CreateModify();
                    x.Audit.CreatedBy = actionBy;
                    x.Audit.CreationDate = DateTime.Now;
                });
                _unitOfWork.CompetencyTypeSettingRepo.AddRange(competencyTypeSettingList);
                // Any exception from this second commit is caught and nothing further is done, so
                // Save returns normally and the settings committed earlier stay saved.
                try {
                    _unitOfWork.Commit();

                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Deletes one competency setting by its code, throwing a CustomException when no row has
        /// that code.
        /// </summary>
        public void Remove(int appraisalCompetencySettingCode)
        {
            _unitOfWork.LogData = LogData;

            var model = _unitOfWork.CompetencySettingRepo.GetById(appraisalCompetencySettingCode);

            if (model == null) {
                throw new CustomException(PerformanceSystemCommonRes.NotExistdata);
            }

            _unitOfWork.CompetencySettingRepo.Remove(model);
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Maps every attendance point setup into a lookup with its code and English and Arabic
        /// names.
        /// </summary>
        public List<LookupDto> GetAttendanceRulesTypes()
        {
            var attedance = _unitOfWork.AttendancePointSetupRepo.GetAll().Select(p => new LookupDto() { 
                LookupCode=p.AttendancePointSetupCode,
                LookupName=p.Name,
                LookupNameAr=p.Arabic_Name
            }).ToList();
            return attedance;
        }
        /// <summary>
        /// The coverage check throws before anything is written, so a detail with an uncovered
        /// employee stays unsubmitted. The flag and date are committed before notifications are
        /// sent, so a failure while notifying does not undo the submission.
        /// </summary>
        public void SubmitSubCompetencySetting(int appraisalSettingDetailCode, DateTime actionDate, int actionBy)
        {
            CheckAllCompetencyHaveAllEmployee(appraisalSettingDetailCode);

            var appSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetById(appraisalSettingDetailCode);

            appSettingDetail.SubmitCompetencySetting = true;
            appSettingDetail.SubmitCompetencySettingDate = actionDate;
            // Passes both the key and the modified entity to the repository, then commits right
            // away.
            _unitOfWork.AppraisalSettingDetailRepo.Edit(appraisalSettingDetailCode, appSettingDetail);
            _unitOfWork.Commit();

            SendNotificationToEvaluatorEmployees(appSettingDetail, actionBy);
        }

        /// <summary>
        /// Gathers recipients from three sources: every employee of the sub-evaluation when any
        /// detail has EvaluationTypeCode 1, managers found through hierarchy user types, and
        /// employees behind specific manager users. The combined list is not deduplicated across
        /// sources, so one employee can appear twice.
        /// </summary>
        public void SendNotificationToEvaluatorEmployees(AppraisalSettingDetail appSettingDetail, int actionBy)
        {
            List<int> sendNotificationToEmployeesList = new List<int>();

            var listSubEvaluationEmployeeCode = _unitOfWork.AppraisalSettingEmployeeRepo.GetEmployeesCodeBySettingCodeAndSubEvaluation(appSettingDetail.AppraisalSettingCode, appSettingDetail.SubEvaluationCode);

            // Any() turns the query into an existence check on details under this appraisal
            // setting detail.
            var hasEmployeeEvaluators = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable().Where(p => p.EvaluationTypeCode == 1)
                                                                                              .Where(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == appSettingDetail.AppraisalSettingDetailCode).Any();

            if (hasEmployeeEvaluators)
            {
                sendNotificationToEmployeesList.AddRange(listSubEvaluationEmployeeCode);
                
            }
            // Resolves the managers of the same sub-evaluation employees.
            var listCompetencyTypeSettingDetailHierarchiesMangers = GetlistCompetencyTypeSettingDetailHierarchiesMangers(appSettingDetail.AppraisalSettingDetailCode, listSubEvaluationEmployeeCode);
            if (listCompetencyTypeSettingDetailHierarchiesMangers != null && listCompetencyTypeSettingDetailHierarchiesMangers.Count > 0)
            {
                sendNotificationToEmployeesList.AddRange(listCompetencyTypeSettingDetailHierarchiesMangers);
            }
            var listCompetencyTypeSettingDetailSpecificUserDetail = GetSpecificUserListCompetencyTypeSettingDetailCode(appSettingDetail.AppraisalSettingDetailCode);
            if (listCompetencyTypeSettingDetailSpecificUserDetail != null && listCompetencyTypeSettingDetailSpecificUserDetail.Count > 0)
            {
                sendNotificationToEmployeesList.AddRange(listCompetencyTypeSettingDetailSpecificUserDetail);
            }

            // Only EmployeeCode is filled on each DTO passed to the sender.
            List<EmployeeDto> employeesDtoList = sendNotificationToEmployeesList.Select(p => new EmployeeDto() { EmployeeCode = p }).ToList();
            var templateDto = GetEmailTemplate(appSettingDetail);
            // Sends the rendered template with the appraisal setting code and the employee
            // evaluation page path to the helper.
            PMSHelper.SendNotificationToUser(_unitOfWork, actionBy, employeesDtoList, appSettingDetail.AppraisalSettingCode, templateDto, "/PMS/EmployeeEvaluation/Index");
        }
        /// <summary>
        /// Reads the UserTypeCode of every manager hierarchy under the detail, keeping duplicates,
        /// and asks the repository for the managers of the given employees for each one. Nulls and
        /// repeats are then removed: [7, null, 7, 9] becomes [7, 9].
        /// </summary>
        public List<int> GetlistCompetencyTypeSettingDetailHierarchiesMangers(int appraisalSettingDetailCode, List<int> listSubEvaluationEmployeeCode)
        {
            var allManagerHierarchyies = _unitOfWork.CompetencyManagerHierarchyRepo.GetAllQueryable()
                .Where(p => p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == appraisalSettingDetailCode)
                .Select(p => p.UserTypeCode)
                .ToList();

            List<int?> list = new List<int?>();

            foreach (var managerHierarchy in allManagerHierarchyies)
            {
                var l = _unitOfWork.CompetencySettingRepo.GetEmployeesMangerCodeList(listSubEvaluationEmployeeCode, managerHierarchy);
                // Empty or null results from the repository are skipped.
                if (l != null && l.Count > 0) {
                    list.AddRange(l);
                }
            }

            return list
                 .Where(x => x.HasValue)
                .Select(x => x.Value)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Takes the manager-user codes configured under the detail, turns them into employee codes
        /// through the security user repository, then drops nulls and duplicates.
        /// </summary>
        public List<int> GetSpecificUserListCompetencyTypeSettingDetailCode(int appraisalSettingDetailCode)
        {
            var specificUsers = _unitOfWork.CompetencyManagerUserRepo
       .GetAllQueryable()
       .Where(p => appraisalSettingDetailCode == p.CompetencyManagerEvaluation.CompetencyTypeSettingDetail.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode)
       .Select(p => p.CompetencyManagerUserCode)
       .ToList();

            // Step 2: Get distinct EmployeeCodes via repo method
            return _unitOfWork.SecurityUserRepo
                .GetEmployeeCodsByUserCods(specificUsers)
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .Distinct()
                .ToList();
        }
        /// <summary>
        /// Loads a fixed template by its id, maps it to a DTO and renders only its body through
        /// RazorParse. English and Arabic names and the year come from the detail's
        /// AppraisalSetting, Evaluation and SubEvaluation navigations, which must be loaded on the
        /// passed entity.
        /// </summary>
        private EmailTemplateDto GetEmailTemplate(AppraisalSettingDetail appraisalSettingDetail)
        {

            EmailTemplateModel templateModel = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate(503);

            EmailTemplateDto templateDto = _mapper.Map<EmailTemplateDto>(templateModel);

            CompetencyEvaluatorEmployeeFields fields = new CompetencyEvaluatorEmployeeFields();
            fields.EvaluationName = appraisalSettingDetail.AppraisalSetting.Evaluation.Name;
            fields.EvaluationNameAR = appraisalSettingDetail.AppraisalSetting.Evaluation.Arabic_Name;
            fields.PYear = appraisalSettingDetail.AppraisalSetting.PYear.ToString();
            fields.SubEvaluationName = appraisalSettingDetail.SubEvaluation.Name;
            fields.SubEvaluationNameAR = appraisalSettingDetail.SubEvaluation.Arabic_Name;

            templateDto.Body = ExtentionMethods.RazorParse(templateDto.Body, fields);

            return templateDto;

        }

        /// <summary>
        /// For each detail with EvaluationTypeCode 2 and manager evaluator type 2 where no manager
        /// user has EvaluateAllEmployee set, the employees assigned across all its manager users
        /// must cover every employee of the sub-evaluation. The first gap throws: employees
        /// {101,102,103} with assigned {101,103} throws listing 102.
        /// </summary>
        public void CheckAllCompetencyHaveAllEmployee(int appraisalSettingDetailCode)
        {
            //EvaluateAllEmployee
            var competencyTypeData = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
                                            .Where(p => p.EvaluationTypeCode == 2)
                                            .Where(p => p.CompetencyManagerEvaluations.ManagerEvaluatorType == 2)
                                            .Where(p=> !p.CompetencyManagerEvaluations.CompetencyManagerUsers.Any(x => x.EvaluateAllEmployee == true))
                                            .Where(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == appraisalSettingDetailCode)
                                            .ToList();

            // The detail's appraisal setting code and sub-evaluation code define the employee
            // population that must be covered.
            var AppraisalSettingDetailData = _unitOfWork.AppraisalSettingDetailRepo.GetById(appraisalSettingDetailCode);
            var employeesCodeBySettingCodeAndSubEvaluation = _unitOfWork.AppraisalSettingEmployeeRepo.GetEmployeesCodeBySettingCodeAndSubEvaluation(AppraisalSettingDetailData.AppraisalSettingCode, AppraisalSettingDetailData.SubEvaluationCode);
            foreach (var item in competencyTypeData)
            {
                var competencyTypeSettingDetailEmployees = _unitOfWork.CompetencyManagerUserRepo.GetAllQueryable()
                                                                .Where(p => p.CompetencyManagerEvaluation.CompetencyTypeSettingDetailCode == item.CompetencyTypeSettingDetailCode)
                                                                .SelectMany(p => p.CompetencyManagerUserEmployees).Select(p => p.EmployeeCode).Distinct().ToList();
                // Keeps the sub-evaluation employees that appear in no manager user's employee
                // list for this detail.
                var eEmployees = employeesCodeBySettingCodeAndSubEvaluation.Where(d => !(competencyTypeSettingDetailEmployees.Contains(d))).ToList();
                if (eEmployees.Any())
                {
                    // Missing employee codes are joined with commas for the message.
                    string notSetEvaluator = string.Join(",", eEmployees);

                    // Names come from the competency and the competency type through navigations,
                    // chosen by the current language.
                    string competencyEnName = HeaderDataProperties.IsArabicLanguage ? item.CompetencyTypeSetting.Competency.Arabic_Name : item.CompetencyTypeSetting.Competency.Name;
                    string competencyTypeEnName = HeaderDataProperties.IsArabicLanguage ? item.CompetencyTypeSetting.CompetencySetting.CompetencyType.Arabic_Name : item.CompetencyTypeSetting.CompetencySetting.CompetencyType.Name;
                    throw new CustomException(string.Format(PerformanceSystemCommonRes.MsgEmployeesNotSetEvaluatorInCompetencyTypeSetting, notSetEvaluator, competencyEnName, competencyTypeEnName));
                }
            }
            // Reached only when no detail raised an error.
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Returns lookups for a fixed set of user type codes, read with Dapper from the branch
        /// connection string.
        /// </summary>
        public List<LookupDto> GetCompetencySettingUserType()
        {
            List<int> att = new List<int>
            {
                1,
                2,
                16,
                17,
                18,
                41,
                42,
                30,
                31,
                32,
                33,
                34,
                35,
                36,
                37
            };
            // The codes are joined with commas and placed inside the IN list of the query text.
            // The query has no ORDER BY, so the row order is not fixed by it.
            string selectedAttendanceTypesString = string.Join(",", att);
            var selectedList = DapperDataLayer.Query<LookupDto>(ApplicationContext.ConnectionManager.BranchConnectionString,
             "select UserTypeCode as LookupCode  , Name as LookupName , Arabic_Name as LookupNameAr from UserType where  UserTypeCode in(" + selectedAttendanceTypesString + ")", null);

            return selectedList.ToList();
        }
    }
}
