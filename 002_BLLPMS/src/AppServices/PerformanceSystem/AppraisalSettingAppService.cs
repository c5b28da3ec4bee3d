/*
 * Manages appraisal settings. Each setting ties an evaluation and a year to per-sub-evaluation
 * detail rows, and each detail row carries KPI and competency percentages, a report, a competency
 * track, questions and an employee filter string. Every method reads and writes through the
 * repositories of the injected unit of work and maps DTOs with AutoMapper. Each write copies this
 * service's LogData onto the unit of work and ends with a single Commit. The employee views
 * combine three sources: employees matched by each detail's filter, saved per-employee records
 * laid over those rows, and employees saved outside the filters. Once a goal setting refers to a
 * setting, that setting can no longer be deleted, have its evaluation changed, or have its
 * responsible users changed.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using BLL.PMS.Helper;
using DAL.PMS;
using SharedKernel.Global;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Linq.Expressions;
using Models.PMS.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.Global.Dto;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    /// <summary>
    /// Implements ILogData and ISendMailData so the caller can hand in log and mail context through
    /// the two properties before calling a method.
    /// </summary>
    public class AppraisalSettingAppService : IAppraisalSettingAppService, ILogData, ISendMailData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Set by the caller before a write method runs; each write assigns it to
        /// _unitOfWork.LogData so the committed changes are logged with this context.
        /// </summary>
        public LogData LogData { get; set; }
        /// <summary>
        /// Passed unchanged to PMSHelper.SendMail inside SendMail, which runs after
        /// SaveAppraisalSettingUserResponsible commits.
        /// </summary>
        public SendMailData SendMailData { get; set; }
        public AppraisalSettingAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// Applies either the quick-search filter or the field filters, never both, then projects
        /// each setting to a grid row and pages the result. An empty page throws NotExistdata
        /// instead of returning an empty result.
        /// </summary>
        public PagingResult<AppraisalSettingGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {
            var query = _unitOfWork.AppraisalSettingRepo.GetAllQueryable();
             // Quick search matches the text inside either evaluation name, or against the year's
             // string form by exact equality. For example, "3" matches a name containing "3" but
             // matches only a PYear of exactly 3.
             if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Evaluation.Arabic_Name.Contains(search.SrchQuickSearch) || p.Evaluation.Name.Contains(search.SrchQuickSearch) || p.PYear.ToString() == search.SrchQuickSearch).AsQueryable();

             }

            else{
                // Each field filter is added only when its value is non-null, so with both null
                // every setting is returned. This branch also runs when IsQuickSearch is true but
                // the text is empty.
                query = query.WhereIf(search.SerchEvaluationCode != null,p => p.EvaluationCode == search.SerchEvaluationCode)
                             .WhereIf(search.SerchPYear != null,p => p.PYear == search.SerchPYear).AsQueryable();
            }
            // The projection stays part of the query, so the detail and period counts come from
            // the navigation collections for each setting. The evaluation name follows the current
            // request language.
            var lst = query.Select(p => new AppraisalSettingGridDto()
            {
                AppraisalSettingCode = p.AppraisalSettingCode,
                EvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.Evaluation.Arabic_Name : p.Evaluation.Name,
                SubEvaluationTypesCount = p.AppraisalSettingDetails.Count(),
                AppraisalSettingPeriodCount = p.AppraisalSettingPeriods.Count(),
                PYear = p.PYear,
            })
                            .ToPagingResult(search.PagingRequest);
            // Both a null Items and an empty Items throw, so a page number past the last page also
            // ends in NotExistdata.
            if (!(lst.Items?.Any() ?? false))
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);
            return lst;
        }
        /// <summary>
        /// Returns the editable form of one setting with its detail rows. UsedInGoal tells the
        /// client whether a goal setting already refers to this setting, the same condition under
        /// which Edit refuses an evaluation change.
        /// </summary>
        public AppraisalSettingByIdDto GetById(int id)
        {

            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetById(id);
            if (appraisalSetting == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);
            // Only existence is needed here, so Any stops at the first matching goal setting.
            var appraisalGoalSettingExist = _unitOfWork.AppraisalGoalSettingRepo.GetAllQueryable().Where(p => p.AppraisalSettingCode == id).Any();
            // A detail with a null CompetencyTrackCode comes out with 0, so the client never
            // receives null for the track.
            var result = new AppraisalSettingByIdDto
            {
                AppraisalSettingCode = appraisalSetting.AppraisalSettingCode,
                EvaluationCode = appraisalSetting.EvaluationCode,
                PYear = appraisalSetting.PYear,
                UsedInGoal = appraisalGoalSettingExist,
                AppraisalSettingDetails = appraisalSetting.AppraisalSettingDetails.Select(x => new AppraisalSettingDetailDto()
                {
                    AppraisalSettingDetailCode = x.AppraisalSettingDetailCode,
                    AppraisalSettingCode = x.AppraisalSettingCode,
                    SubEvaluationCode = x.SubEvaluationCode,
                    KPIPercentage = x.KPIPercentage,
                    CompetencyPercentage = x.CompetencyPercentage,
                    ReportCode = x.ReportCode,
                    CompetencyTrackCode = x.CompetencyTrackCode ?? 0
                }).ToList()

            };

            return result;
        }
        /// <summary>
        /// Read-only view of one setting in which every code is replaced by its name in the current
        /// language, including each detail's report name.
        /// </summary>
        public AppraisalSettingForDetailDto GetDetails(int id)
        {

            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetDetails(id);

            if (appraisalSetting == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);

            // All report codes of the details are resolved in one repository call and then matched
            // in memory per detail. A detail whose report is not among the results gets a null
            // ReportName.
            var reports = _unitOfWork.PerformanceSysCommonRepo.GetReports(appraisalSetting.AppraisalSettingDetails.Select(p => p.ReportCode)
                    .ToList()
                    );

            // The language is checked once and reused for every name picked below.
            var isArabicLanguage = HeaderDataProperties.CurrentLanguage == Languages.Arabic;

            // The competency track is optional, so the null-conditional access leaves
            // CompetencyTrackName null for a detail without a track instead of failing.
            var result = new AppraisalSettingForDetailDto
            {
                AppraisalSettingCode = appraisalSetting.AppraisalSettingCode,
                EvaluationName = isArabicLanguage ? appraisalSetting.Evaluation.Arabic_Name : appraisalSetting.Evaluation.Name,
                PYear = appraisalSetting.PYear,
                AppraisalSettingDetails = appraisalSetting.AppraisalSettingDetails.Select(x => new AppraisalSettingDetailForDetailDto()
                {
                    AppraisalSettingDetailCode = x.AppraisalSettingDetailCode,
                    AppraisalSettingCode = x.AppraisalSettingCode,
                    SubEvaluationName = isArabicLanguage ? x.SubEvaluation.Arabic_Name : x.SubEvaluation.Name,
                    KPIPercentage = x.KPIPercentage,
                    CompetencyPercentage = x.CompetencyPercentage,
                    CompetencyTrackName = isArabicLanguage ? x.CompetencyTrack?.Arabic_Name : x.CompetencyTrack?.Name,
                    ReportName = reports.Where(p => p.ReportCode == x.ReportCode)
                                        .Select(p => isArabicLanguage ? p.Arabic_Name : p.Name)
                                        .FirstOrDefault()
                }).ToList()
            };

            return result;
        }
        /// <summary>
        /// Deletes a setting only when no goal setting uses it and the setting exists. The catch
        /// turns every exception raised inside the try, including the two CustomExceptions below,
        /// into MsgThisItemCanNotDeleted.
        /// </summary>
        public int Remove(int id)
        {
            try
            {
                // Assigned before any change, so the removal committed below carries this
                // service's log context.
                _unitOfWork.LogData = LogData;

                var appraisalGoalSetting = _unitOfWork.AppraisalGoalSettingRepo.CheckAppraisalSettingUsedInGoal(id);

                if (appraisalGoalSetting)
                    throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgCantDeleteAppraisalSetting);

                var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetById(id);
                
                if (appraisalSetting == null)
                    throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);

                _unitOfWork.AppraisalSettingRepo.Remove(appraisalSetting);

                // Returns whatever integer Commit reports for the save.
                return _unitOfWork.Commit();
            }
            catch(Exception)
            {
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgThisItemCanNotDeleted);
            }
        }
        /// <summary>
        /// Validates the details, clears tracks where the competency share is zero, fills default
        /// questions, then maps the header and the details to entities and saves them in one
        /// commit.
        /// </summary>
        public void Add(AppraisalSettingAddDto model)
        {
            // Details are grouped by SubEvaluationCode. For example, codes 5, 5 and 7 give a group
            // of two for 5, and the add is rejected.
            if (model.AppraisalSettingDetails
                     .GroupBy(e => e.SubEvaluationCode)
                     .Any(g => g.Count() > 1))
            {
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgDuplicateSubEvaluation);
            }

            //convert competency precentage = 0 to competency track empty.
            model.AppraisalSettingDetails.Where(x => x.CompetencyPercentage == 0)
                                         .ToList()
                                         .ForEach(x =>
                                         {
                                             x.CompetencyTrackCode = null;
                                         });

            // Log context is set before the entity is added, so the later Commit records this
            // insert.
            _unitOfWork.LogData = LogData;

            // The header is mapped here, but its detail collection is replaced from the model
            // further down, after questions have been assigned.
            var appraisalSetting = _mapper.Map<DAL.PMS.Entities.PerformanceSystem.AppraisalSetting>(model);

            // The default question templates are loaded once and shared by the competency pass and
            // the KPI pass.
            var questionTemplates = _unitOfWork.AppraisalSettingRepo.GetQuestionTemplateDefaultForPMS();

            // A detail with both percentages above zero appears in both lists. Because
            // AssignDetailQuestions fills only empty question lists, that detail keeps the
            // questions from the competency pass, and the KPI pass leaves it unchanged.
            var appraisalSettingCompetencyDetails = model.AppraisalSettingDetails.Where(d => d.CompetencyPercentage > 0).ToList();

            var appraisalSettingKpiDetails = model.AppraisalSettingDetails.Where(d => d.KPIPercentage > 0).ToList();

            // Runs before the KPI pass; swapping the two calls would change which template set a
            // detail with both percentages receives.
            AssignDetailQuestions(appraisalSettingCompetencyDetails, questionTemplates, DAL.PMS.EvaluationCategories.Competency);

            AssignDetailQuestions(appraisalSettingKpiDetails, questionTemplates, DAL.PMS.EvaluationCategories.KPI);

            // Mapped only after the question lists were filled, so the generated question DTOs
            // become part of the detail entities.
            appraisalSetting.AppraisalSettingDetails = _mapper.Map<List<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingDetail>>(model.AppraisalSettingDetails);

            _unitOfWork.AppraisalSettingRepo.Add(appraisalSetting);

            _unitOfWork.Commit();
        }
        /// <summary>
        /// Same validation and question filling as Add, plus an existence check and a rule on
        /// changing the evaluation. The loaded entity is used only for these checks; the entity
        /// that is saved is mapped fresh from the model.
        /// </summary>
        public void Edit(AppraisalSettingEditDto model)
        {
            // Set first so that every later change in this call carries the log context.
            _unitOfWork.LogData = LogData;

            if (model.AppraisalSettingDetails
                      .GroupBy(e => e.SubEvaluationCode)
                      .Any(g => g.Count() > 1))
            {
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgDuplicateSubEvaluation);
            }

            //convert competency precentage = 0 to competency track empty.
            model.AppraisalSettingDetails.Where(x => x.CompetencyPercentage == 0)
                                         .ToList()
                                         .ForEach(x =>
                                         {
                                             x.CompetencyTrackCode = null;
                                         });

            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetById(model.AppraisalSettingCode);

            if (appraisalSetting == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);

            var appraisalGoalSettingExist = _unitOfWork.AppraisalGoalSettingRepo.GetAllQueryable().Where(p => p.AppraisalSettingCode == model.AppraisalSettingCode).Any();
            // Once a goal setting refers to this setting its evaluation is fixed, while the year
            // and the details can still change.
            if (appraisalGoalSettingExist && model.EvaluationCode != appraisalSetting.EvaluationCode)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgCantEditEvaluationType);

            var questionTemplates = _unitOfWork.AppraisalSettingRepo.GetQuestionTemplateDefaultForPMS();

            var appraisalSettingCompetencyDetails = model.AppraisalSettingDetails.Where(d => d.CompetencyPercentage > 0).ToList();

            var appraisalSettingKpiDetails = model.AppraisalSettingDetails.Where(d => d.KPIPercentage > 0).ToList();

            AssignDetailQuestions(appraisalSettingCompetencyDetails, questionTemplates, DAL.PMS.EvaluationCategories.Competency);

            AssignDetailQuestions(appraisalSettingKpiDetails, questionTemplates, DAL.PMS.EvaluationCategories.KPI);

            var appraisalSettingEntity = _mapper.Map<DAL.PMS.Entities.PerformanceSystem.AppraisalSetting>(model);

            _unitOfWork.AppraisalSettingRepo.Edit(appraisalSettingEntity);

            _unitOfWork.Commit();
        }
        /// <summary>
        /// For each detail with no questions, copies in every template whose EvaluationTypeCode
        /// equals the category's integer value or is 3, taking each template's code, grade and
        /// kind. It returns without changes when there are no details or no matching templates.
        /// </summary>
        private void AssignDetailQuestions(List<AppraisalSettingDetailAddEditDto> details, IEnumerable<DAL.PMS.Entities.QuestionTemplate> templates, DAL.PMS.EvaluationCategories evalType)
        {
            if (details == null || !details.Any())
                return;

            // The matching templates are filtered once per call and reused for every detail in the
            // loop below.
            var questions = templates.Where(q => q.EvaluationTypeCode == (int)evalType || q.EvaluationTypeCode == 3).ToList();

            if (!questions.Any())
                return;

            foreach (var item in details)
            {
                // A null question list and an empty one are treated alike. A detail that already
                // has questions keeps them untouched.
                if (item.AppraisalSettingDetailQuestions == null || !item.AppraisalSettingDetailQuestions.Any())
                {
                    item.AppraisalSettingDetailQuestions = questions.Select(q => new AppraisalSettingDetailQuestionAddEditDto
                    {
                        QuestionTemplateCode = q.QuestionTemplateCode,
                        QuestionGrade = q.QuestionGrade,
                        QuestionKind = q.QuestionKind
                    }).ToList();
                }
            }
        }

        /// <summary>
        /// Walks the stored details and copies five fields from the model row with the same detail
        /// code into each one, then hands each detail to the repository. Model rows whose codes
        /// match no stored detail are not read.
        /// </summary>
        private void EditDetailsViewProperties(AppraisalSettingViewEditDto model, DAL.PMS.Entities.PerformanceSystem.AppraisalSetting appraisalSetting)
        {
            foreach (var item in appraisalSetting.AppraisalSettingDetails)
            {
                var modelItem = model.AppraisalSettingDetails.Where(p => p.AppraisalSettingDetailCode == item.AppraisalSettingDetailCode)
                                     .FirstOrDefault();

                item.CompetencyPercentage = modelItem.CompetencyPercentage;
                item.KPIPercentage = modelItem.KPIPercentage;
                item.ReportCode = modelItem.ReportCode;
                item.CompetencyTrackCode = modelItem.CompetencyTrackCode;
                item.SubEvaluationCode = modelItem.SubEvaluationCode;

                _unitOfWork.AppraisalSettingDetailRepo.Edit(item.AppraisalSettingDetailCode, item);
            }
        }
        /// <summary>
        /// Updates the stored details' percentages, report, track and sub-evaluation, then the
        /// setting's audit fields, and saves everything in one commit.
        /// </summary>
        public void UpdateSettingDetailView(AppraisalSettingViewEditDto model)
        {
            _unitOfWork.LogData = LogData;

            //Get setting detail
            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetById(model.AppraisalSettingCode);

            if (appraisalSetting == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);
            
            EditDetailsViewProperties(model, appraisalSetting);

            // A null ModifiedBy becomes 0 and a null ModificationDate becomes default(DateTime).
            // The null-forgiving operator changes no runtime behaviour, so Audit itself must be
            // set.
            _unitOfWork.AppraisalSettingRepo.UpdateAppraisalSettingAudit(model.AppraisalSettingCode, 
                model.Audit!.ModifiedBy ?? 0, 
                model.Audit!.ModificationDate ?? default(DateTime));

            _unitOfWork.Commit();
        }
        /// <summary>
        /// Stores the filter string exactly as given on one detail.
        /// GetAppraisalSettingEmployeeFilter and GetAppSettingEmployeeOutFilter later pass this
        /// string to the repository to resolve employees.
        /// </summary>
        public void UpdateSettingDetailEmployeeFilter(int appraisalSettingDetailCode,string employeeFilter)
        {
            _unitOfWork.LogData = LogData;

            //Get setting detail
            var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetById(appraisalSettingDetailCode);

            if (appraisalSettingDetail == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);
            
            appraisalSettingDetail.EmployeeFilter = employeeFilter;

            _unitOfWork.AppraisalSettingDetailRepo.Edit(appraisalSettingDetailCode, appraisalSettingDetail);

            _unitOfWork.Commit();
        }
        /// <summary>
        /// Builds the full employee list for one setting. Each detail's filter yields rows tagged
        /// with that detail's sub-evaluation, saved choices are laid over those rows, employees
        /// saved outside the filters are appended, and duplicates are flagged.
        /// </summary>
        public List<AppraisalSettingEmployeeFilterDto> GetAppraisalSettingEmployeeFilter(int appraisalSettingCode)
        {
            // SubEvaluation is included so the projection below can read its names. The query is
            // enumerated by the foreach, and repository calls are made inside the loop.
            var appSettingDetails = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                                                                  .Include(p => p.SubEvaluation)
                                                                  .Where(p => p.AppraisalSettingCode == appraisalSettingCode);


            if (appSettingDetails == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);

            List<AppraisalSettingEmployeeFilterDto> appraisalSettingEmployeeFilter = new List<AppraisalSettingEmployeeFilterDto>();

            foreach (var item in appSettingDetails)
            {
                // A detail with a null or empty filter adds no rows.
                if (!string.IsNullOrEmpty(item.EmployeeFilter))
                {
                    var employees = _unitOfWork.AppraisalSettingRepo.GetAppraisalSettingEmployeeFilter(item.EmployeeFilter, HeaderDataProperties.CurrentLanguage);

                    if (employees != null && employees.Count > 0)
                    {
                        // Display fields are built as code, hyphen, name; for example, employee
                        // code 15 named "Sam" becomes "15-Sam". ManagerName stays null when there
                        // is no manager code. Every row starts as Subject until the saved records
                        // are applied.
                        var result = employees.Select(p => new AppraisalSettingEmployeeFilterDto()
                        {
                            AppraisalSettingCode = item.AppraisalSettingCode,
                            SubEvaluationCode = item.SubEvaluationCode,
                            SubEvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? item.SubEvaluation.Arabic_Name : item.SubEvaluation.Name,
                            HiringDate = p.HiringDate,
                            EmployeeCode = p.EmployeeCode,
                            EmployeeName = p.EmployeeCode + "-" + p.EmployeeName,
                            DivisionName = p.DivisionCode + "-" + p.DivisionName,
                            DepartmentName = p.DepartmentCode + "-" + p.DepartmentName,
                            SectionName = p.SectionCode + "-" + p.SectionName,
                            PositionName = p.PositionCode + "-" + p.PositionName,
                            ManagerName = (p.ManagerCode == null) ? null : p.ManagerCode + "-" + p.DirectManagerName,
                            SubjectToEvaluate = (byte)DAL.PMS.SubjectToEvaluateEnum.Subject
                        }).ToList();

                        appraisalSettingEmployeeFilter.AddRange(result);
                    }
                }
            }

            // The saved choices are applied before the out-of-filter rows are appended, so only
            // filter-matched rows get overlaid; the appended rows already carry their own saved
            // values.
            UpdateDateForEmployeeFromFilterAndSavedBefor(appraisalSettingCode, appraisalSettingEmployeeFilter);

            GetEmployeeSavedFormOutFilter(appraisalSettingCode, appraisalSettingEmployeeFilter);

            appraisalSettingEmployeeFilter.ForEach(p =>
            {
                // A row is flagged when its employee code occurs more than once in the final list,
                // for example when two details' filters both match the employee. Every copy is
                // flagged, not just the extra ones.
                p.IsDuplicated = appraisalSettingEmployeeFilter.Count(x => x.EmployeeCode == p.EmployeeCode) > 1; 
            });
            return appraisalSettingEmployeeFilter;
        }

        /// <summary>
        /// For each row whose employee has a saved record for this setting, copies Reason and
        /// SubjectToEvaluate from the first saved record with that employee code. Matching uses the
        /// employee code only, not the sub-evaluation.
        /// </summary>
        private void UpdateDateForEmployeeFromFilterAndSavedBefor(int appraisalSettingCode, List<AppraisalSettingEmployeeFilterDto> appraisalSettingEmployeeFilter)
        {
            var listAppSettingEmp = _unitOfWork.AppraisalSettingEmployeeRepo.GetAppSettingEmpByAppraisalSettingCode(appraisalSettingCode);

            foreach (var item in appraisalSettingEmployeeFilter.Where(p => listAppSettingEmp.Select(p => p.EmployeeCode).ToList().Contains(p.EmployeeCode)))
            {
                var resultUpdate = listAppSettingEmp.Where(p => p.EmployeeCode == item.EmployeeCode).FirstOrDefault();
                item.Reason = resultUpdate.Reason;

                item.SubjectToEvaluate = resultUpdate.SubjectToEvaluate;
            }
        }

        /// <summary>
        /// Turns the records returned by GetAppSettingEmpIsOutFilter into display rows. It fetches
        /// employee info for all of their codes in one call and adds the rows to the list passed
        /// in.
        /// </summary>
        private void GetEmployeeSavedFormOutFilter(int appraisalSettingCode, List<AppraisalSettingEmployeeFilterDto> appraisalSettingEmployeeFilter)
        {
            var listAppSettingEmp = _unitOfWork.AppraisalSettingEmployeeRepo.GetAppSettingEmpIsOutFilter(appraisalSettingCode).ToList();
            if (listAppSettingEmp != null && listAppSettingEmp.Count > 0)
            {
                var employees = _unitOfWork.AppraisalSettingRepo.GetAppraisalSettingEmployeeInfo(listAppSettingEmp.Select(p => p.EmployeeCode).ToList(), HeaderDataProperties.CurrentLanguage);

                List<AppraisalSettingEmployeeFilterDto> res = new List<AppraisalSettingEmployeeFilterDto>();
                foreach (var item in listAppSettingEmp)
                {
                    // Looks up the employee info loaded above by code, taking the first match.
                    var employeeInfo = employees.Where(p => p.EmployeeCode == item.EmployeeCode).FirstOrDefault();
                    res.Add(new AppraisalSettingEmployeeFilterDto()
                    {
                        AppraisalSettingCode = item.AppraisalSettingCode,
                        SubEvaluationCode = item.SubEvaluationCode,
                        SubEvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? item.SubEvaluation.Arabic_Name : item.SubEvaluation.Name,
                        Reason = item.Reason,
                        SubjectToEvaluate = item.SubjectToEvaluate,
                        HiringDate = employeeInfo.HiringDate,
                        EmployeeCode = employeeInfo.EmployeeCode,
                        EmployeeName = employeeInfo.EmployeeCode + "-" + employeeInfo.EmployeeName,
                        DivisionName = employeeInfo.DivisionCode + "-" + employeeInfo.DivisionName,
                        DepartmentName = employeeInfo.DepartmentCode + "-" + employeeInfo.DepartmentName,
                        SectionName = employeeInfo.SectionCode + "-" + employeeInfo.SectionName,
                        PositionName = employeeInfo.PositionCode + "-" + employeeInfo.PositionName,
                        ManagerName = (employeeInfo.ManagerCode == null) ? null : employeeInfo.ManagerCode + "-" + employeeInfo.DirectManagerName,
                    });
                }

                appraisalSettingEmployeeFilter.AddRange(res);
            }
        }

        /// <summary>
        /// Returns one display row per distinct employee, gathered from the filters of all the
        /// setting's details plus the codes saved from outside the filters. Unlike
        /// GetAppraisalSettingEmployeeFilter, the rows carry no sub-evaluation, reason or duplicate
        /// flag.
        /// </summary>
        public List<AppraisalSettingEmployeeFilterDto> GetAppSettingEmployeeOutFilter(int appraisalSettingCode)
        {
            var appSettingDetails = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                                                                  .Where(p => p.AppraisalSettingCode == appraisalSettingCode).ToList();


            if (appSettingDetails == null)
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);

            List<int> listEmpCode = new List<int>();

            foreach (var item in appSettingDetails)
            {
                if (!string.IsNullOrEmpty(item.EmployeeFilter))
                {
                    var empFilterCode = _unitOfWork.AppraisalSettingRepo.GetListEmployeeFilterCode(item.EmployeeFilter);
                    listEmpCode.AddRange(empFilterCode);
                }
            }
            var empListAppSettingEmp = _unitOfWork.AppraisalSettingEmployeeRepo.GetListAppSettingEmpCodeSavedFromOutFilter(appraisalSettingCode);
            listEmpCode.AddRange(empListAppSettingEmp);
            //get info
            var employees = _unitOfWork.AppraisalSettingRepo.GetListEmployeeOutFilter(listEmpCode.Distinct().ToList(), HeaderDataProperties.CurrentLanguage);
            var result = employees.Select(p => new AppraisalSettingEmployeeFilterDto()
            {
                HiringDate = p.HiringDate,
                EmployeeCode = p.EmployeeCode,
                EmployeeName = p.EmployeeCode + "-" + p.EmployeeName,
                DivisionName = p.DivisionCode + "-" + p.DivisionName,
                DepartmentName = p.DepartmentCode + "-" + p.DepartmentName,
                SectionName = p.SectionCode + "-" + p.SectionName,
                PositionName = p.PositionCode + "-" + p.PositionName,
                ManagerName = (p.ManagerCode == null) ? null : p.ManagerCode + "-" + p.DirectManagerName,
            }).ToList();

            return result;
        }
        /// <summary>
        /// Lists every setting's code with its evaluation name in the current language. An empty
        /// list throws NotExistdata from PMSCommonRes, not from PerformanceSystemCommonRes.
        /// </summary>
        public List<AppraisalSettingListDto> GetAppraisalSettingList()
        {
            var appraisalSettingList = _unitOfWork.AppraisalSettingRepo.GetAllQueryable()
                                                    .Select(p => new AppraisalSettingListDto()
                                                    {
                                                        AppraisalSettingCode = p.AppraisalSettingCode,
                                                        EvaluationName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.Evaluation.Arabic_Name : p.Evaluation.Name,
                                                    })
                                                    .ToList();

            if (!(appraisalSettingList?.Any() ?? false))
                throw new CustomException(Models.PMS.Resource.PMSCommonRes.NotExistdata);

            return appraisalSettingList;
        }
        /// <summary>
        /// Returns both the English and the Arabic sub-evaluation names without picking a language;
        /// a setting with no details gives an empty list rather than an exception.
        /// </summary>
        public IList<SubEvaluationListDto> GetAppraisalSettingSubEvaluationList(int appraisalSettingCode)
        {

            return _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                                                    .Where(p => p.AppraisalSettingCode == appraisalSettingCode)
                                                    .Select(p => new SubEvaluationListDto()
                                                    {
                                                        SubEvaluationCode = p.SubEvaluationCode,
                                                        Name = p.SubEvaluation.Name,
                                                        Arabic_Name = p.SubEvaluation.Arabic_Name
                                                    })
                                                    .ToList();
        }
        /// <summary>
        /// A duplicate is the same pair of EmployeeCode and SubjectToEvaluate. For example,
        /// employee 8 listed twice as Subject is rejected, while once as Subject and once with
        /// another value passes.
        /// </summary>
        public void SaveAppraisalSettingEmployee(List<AppraisalSettingEmployeeDto> appraisalSettingEmployees)
        {
            if (appraisalSettingEmployees
                .GroupBy(e => new { e.EmployeeCode, e.SubjectToEvaluate })
                .Any(g => g.Count() > 1))
            {
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgCantDuplicateEmpCodes);
            }

            _unitOfWork.LogData = LogData;

            // The setting code is taken from the first entry and passed to Save for the whole
            // list, so the list needs at least one entry and all entries are expected to belong to
            // one setting.
            int appraisalSettingCode = appraisalSettingEmployees.FirstOrDefault().AppraisalSettingCode;

            var entities = _mapper.Map<List<AppraisalSettingEmployeeDto>, List<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingEmployee>>(appraisalSettingEmployees);

            _unitOfWork.AppraisalSettingEmployeeRepo.Save(appraisalSettingCode, entities);

            _unitOfWork.Commit();
        }
        /// <summary>
        /// Assigns the responsible KPI and competency users and the KPI approval flag. This is
        /// refused once a goal setting exists or while any sub-evaluation of the setting has no
        /// employee. After committing, it mails the responsible users.
        /// </summary>
        public void SaveAppraisalSettingUserResponsible(AppraisalSettingUserResponsibleDto appraisalSettingUserRes, CreateModifyDto audit)
        {

            //validate if finish setup , prevent admin to change userResponsible
            var appraisalGoalSettingExist = _unitOfWork.AppraisalGoalSettingRepo.GetAllQueryable().Where(p => p.AppraisalSettingCode == appraisalSettingUserRes.AppraisalSettingCode).Any();
            if (appraisalGoalSettingExist)
            {
                // The goal-setting lock reuses the MsgCantEditEvaluationType message.
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.MsgCantEditEvaluationType);
            }

            //Convert the subevaluation with check existing employee
            var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetAllQueryable()
                                                                            .Where(p => p.AppraisalSettingCode == appraisalSettingUserRes.AppraisalSettingCode).ToList();
            // Details are checked in order, and the first sub-evaluation with no assigned employee
            // stops the save with its name in the message.
            foreach (var item in appraisalSettingDetail)
            {
                var existEmployee = _unitOfWork.AppraisalSettingEmployeeRepo.CheckAppraisalSettingSubHaveEmployees(appraisalSettingUserRes.AppraisalSettingCode, item.SubEvaluationCode);
                if (!existEmployee)
                {
                    var subEvaluationName = HeaderDataProperties.IsArabicLanguage ? item.SubEvaluation.Arabic_Name : item.SubEvaluation.Name;
                    throw new CustomException(string.Format(Models.PMS.Resource.PerformanceSystemCommonRes.MsgNoEmployeeAssignedToSubEvaluation, subEvaluationName));
                }
            }
            // Log context is assigned only after validation has passed, just before the setting is
            // changed.
            _unitOfWork.LogData = LogData;
            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetById(appraisalSettingUserRes.AppraisalSettingCode);
            appraisalSetting.ResponsibleCompetencyUserId = appraisalSettingUserRes.ResponsibleCompetencyUserId;
            appraisalSetting.ResponsibleKPIUserId = appraisalSettingUserRes.ResponsibleKPIUserId;
            appraisalSetting.ApproveEmployeesKPI = appraisalSettingUserRes.ApproveEmployeesKPI;
            appraisalSetting.Audit.ModificationDate = audit.ModificationDate;
            appraisalSetting.Audit.ModifiedBy = audit.ModifiedBy;
            _unitOfWork.AppraisalSettingRepo.UpdateAppraisalSettingUserResponsible(appraisalSetting);
            _unitOfWork.Commit();
            // The mail is built after Commit, so the stored responsible users are the ones saved here.
            SendMail(appraisalSettingUserRes.AppraisalSettingCode, audit.ModifiedBy.GetValueOrDefault());
        }

        /// <summary>
        /// Loads the setting without its relations and returns 0 for any responsible user that is
        /// not set.
        /// </summary>
        public AppraisalSettingUserResponsibleDto GetAppraisalSettingUserResponsible(int appraisalSettingCode)
        {
            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetByIdWithoutRelation(appraisalSettingCode);
            if (appraisalSetting == null)
            {
                throw new CustomException(Models.PMS.Resource.PerformanceSystemCommonRes.NotExistdata);
            }
            return new AppraisalSettingUserResponsibleDto()
            {
                AppraisalSettingCode = appraisalSetting.AppraisalSettingCode,
                ResponsibleKPIUserId = appraisalSetting.ResponsibleKPIUserId ?? 0,
                ResponsibleCompetencyUserId = appraisalSetting.ResponsibleCompetencyUserId ?? 0,
                ApproveEmployeesKPI = appraisalSetting.ApproveEmployeesKPI
,
            };
        }
        /// <summary>
        /// Collects the KPI and competency responsible user ids, skipping those not set, loads
        /// those users and mails them the setting's template. When no user is found, neither the
        /// template nor the mail helper is touched.
        /// </summary>
        public void SendMail(int appraisalSettingCode, int actionBy)
        {
            var appraisalSetting = _unitOfWork.AppraisalSettingRepo.GetById(appraisalSettingCode);

            List<int> responsibleUserId = new List<int>();
            if (appraisalSetting.ResponsibleKPIUserId != null)
            {
                responsibleUserId.Add(appraisalSetting.ResponsibleKPIUserId.GetValueOrDefault());
            }
            if (appraisalSetting.ResponsibleCompetencyUserId != null)
            {
                responsibleUserId.Add(appraisalSetting.ResponsibleCompetencyUserId.GetValueOrDefault());
            }
            // Users are mapped to EmployeeDto for the mail helper, and a null EmployeeCode becomes
            // 0.
            var securityUser = (_unitOfWork.SecurityUserRepo.GetSecurityUserByCods(
                    responsibleUserId
                  ))
                .Select(p => new EmployeeDto
                {
                    EMail = p.Email,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    EmployeeCode = p.EmployeeCode.GetValueOrDefault()
                })
                .ToList();

            if (securityUser != null && securityUser.Count > 0)
            {
                var emailTemplate = GetEmailTemplate(appraisalSetting);

                Helper.PMSHelper.SendMail(_unitOfWork, emailTemplate, actionBy, securityUser, SendMailData, appraisalSettingCode, true);
            }

        }
       
        /// <summary>
        /// Maps the stored template to a DTO and renders its body with RazorParse, using the
        /// evaluation's English and Arabic names and the year as text. Only Body is rewritten; the
        /// other mapped fields are left as they are.
        /// </summary>
        private EmailTemplateDto GetEmailTemplate(DAL.PMS.Entities.PerformanceSystem.AppraisalSetting appraisalGoalSetting)
        {
            // The template is chosen by the SendAppraisalSetting type code, and its
            // body is then filled with the setting's fields.
            var emailTemplate = _unitOfWork.PerformanceSysCommonRepo.GetEmailTemplate((int)EmailTemplateTypesCode.SendAppraisalSetting);
            var emailTemplateDto = _mapper.Map<EmailTemplateDto>(emailTemplate);

            AppraisalSettingFields appraisalSettingFields = new AppraisalSettingFields();
            appraisalSettingFields.Name = appraisalGoalSetting.Evaluation.Name;
            appraisalSettingFields.Arabic_Name = appraisalGoalSetting.Evaluation.Arabic_Name;
            appraisalSettingFields.PYear = appraisalGoalSetting.PYear.ToString();

            emailTemplateDto.Body = SharedKernel.Global.Helper.ExtentionMethods.RazorParse(emailTemplateDto.Body, appraisalSettingFields);
            return emailTemplateDto;
        }
     
        //---------"AppraisalSettingDetailQuestion"-----------
        public PagingResult<AppraisalSettingDetailQuestionGridDto> GetAllAppraisalSettingDetailQuestionsSearch(AppraisalSettingDetailQuestionSearch search)
        {
            // The repository applies the search criteria, and this method projects each question
            // with its template text and type name in the current language, then pages. An empty
            // page is returned as it is, with no exception.
            var lst = _unitOfWork.AppraisalSettingRepo.GetAllAppraisalSettingDetailQuestionsSearch(search).Select(p => new AppraisalSettingDetailQuestionGridDto()
            {
                AppraisalSettingDetailQuestionCode = p.AppraisalSettingDetailQuestionCode,
                AppraisalSettingDetailCode = p.AppraisalSettingDetailCode,
                QuestionTemplateCode = p.QuestionTemplateCode,
                QuestionDescription = p.QuestionTemplates.QuestionDescription,
                QuestionDescription_Arabic = p.QuestionTemplates.QuestionDescription_Arabic,
                QuestionTypeCode = p.QuestionTemplates.QuestionTypeCode,
                QuestionKind = p.QuestionKind,
                QuestionGrade = p.QuestionGrade,
                IsMandatoryQuestion = p.IsMandatoryQuestion,
                QuestionTypeName = HeaderDataProperties.IsArabicLanguage ? p.QuestionTemplates.QuestionTypeNavigation.Arabic_Name : p.QuestionTemplates.QuestionTypeNavigation.Name,
            })
                            .ToPagingResult(search.PagingRequest);

            if (!(lst.Items?.Any() ?? false))
                new PagingResult<AppraisalSettingDetailQuestionGridDto>();

            return lst;
        }
        /// <summary>
        /// Lists the question templates the repository offers for one detail, with questionTypeCode
        /// passed through, possibly null. QuestionGradeString is empty when a template has no
        /// grade.
        /// </summary>
        public IEnumerable<AppraisalSettingDetailQuestionGridDto> GetQuestionTemplateForAppraisalSettingDetail(int? questionTypeCode, int appraisalSettingDetailCode)
        {
            return _unitOfWork.AppraisalSettingRepo.GetQuestionTemplateForAppraisalSettingDetail(questionTypeCode, appraisalSettingDetailCode)
                .Select(p => new AppraisalSettingDetailQuestionGridDto()
                {
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    QuestionDescription = p.QuestionDescription,
                    QuestionDescription_Arabic = p.QuestionDescription_Arabic,
                    QuestionKind = p.QuestionKind,
                    QuestionGrade = p.QuestionGrade,
                    QuestionGradeString = p.QuestionGrade != null ? p.QuestionGrade.ToString() : string.Empty,
                    QuestionTypeName = HeaderDataProperties.IsArabicLanguage ? p.QuestionTypeNavigation.Arabic_Name : p.QuestionTypeNavigation.Name,
                }).ToList() ?? new List<AppraisalSettingDetailQuestionGridDto>() ;
        }
        /// <summary>
        /// Maps all the given questions and adds them in one commit, returning Commit's integer
        /// result.
        /// </summary>
        public int SaveAppraisalSettingQuestion(List<AppraisalSettingDetailQuestionAddEditDto> models)
        {
            _unitOfWork.LogData = LogData;
            var appraisalSettingQuestion = _mapper.Map<List<AppraisalSettingDetailQuestionAddEditDto>, List<DAL.PMS.Entities.AppraisalSettingDetailQuestion>>(models);
            _unitOfWork.AppraisalSettingRepo.AddRange(appraisalSettingQuestion);
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Checks that the question exists by id before asking the repository to remove it by that
        /// same id, then commits.
        /// </summary>
        public int RemoveAppraisalSettingQuestion(int id)
        {
            _unitOfWork.LogData = LogData;
            var appraisalSettingDetailQuestion = _unitOfWork.AppraisalSettingRepo.GetAppraisalSettingDetailQuestionById(id);

            if (appraisalSettingDetailQuestion == null)
            {
                throw new CustomException(Models.PMS.Resource.PMSCommonRes.NotExistdata);
            }
            _unitOfWork.AppraisalSettingRepo.RemoveAppraisalSettingDetailQuestion(id);

            return _unitOfWork.Commit();
        }
        //----------------------------------------------------
    }
}
