/*
 * Serves survey data for an HR module: it lists, searches and pages surveys, adds and edits them
 * after duplicate-name checks, and deletes them, turning reference-constraint failures into a
 * readable message. It also builds the question grid for one survey and picks who to notify by
 * following the survey's employee rule filter through to security user codes. It then sends the
 * notification with the default email template. For an employee, it returns survey questions
 * either from their saved answers or, if none exist, from the survey's question set. Writes copy
 * LogData onto the shared unit of work and end with Commit, whose int result is returned to the
 * caller.
 */
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce;
using BLL.AdditionalHR.IAppSerivce.Survey;
using DAL.AdditionalHR;
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Survey;
using DAL.AdditionalHR.UnitOfWork;
using DAL.Recruitment.Enums;
using Microsoft.EntityFrameworkCore;
using Models.AdditionalHR.Survey;
using Models.AdditionalHR.Survey.Resource;
using SharedKernel.AdditionalHR.Dtos;
using SharedKernel.Global.Resource;
using DALTATO.Dapper;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using BLL.AdditionalHR.AppService.Survey;
using SharedKernel.Global.Dto;
using ApplicationContext = DAL.AdditionalHR.ApplicationContext;

namespace BLL.AdditionalHR.AppService.Survey
{
    /// <summary>
    /// SendNotificationToUsers is not declared here, so it comes from CommonFunctionsService or a
    /// type above it.
    /// </summary>
    public class SurveyAppService : CommonFunctionsService, ISurveyAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        /// <summary>
        /// Set by the caller before a write; each writing method copies it onto the unit of work so
        /// the commit carries it.
        /// </summary>
        public LogData LogData { get; set; }

        /// <summary>
        /// The base service receives the same unit of work, so anything it stages is persisted by
        /// the Commit calls in this class.
        /// </summary>
        public SurveyAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IReadOnlyList<SurveyDto> GetAll()
        {
            // Loads every survey with no filter or paging and maps the whole set through
            // AutoMapper.
            var entities = _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetAll();
            var dtoList = _mapper.Map<IReadOnlyList<SurveyDto>>(entities);
            return dtoList;
        }
        public SurveyDto GetById(int id)
        {
            var entity = _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetById(id);
            return _mapper.Map<SurveyDto>(entity);
        }

        /// <summary>
        /// The quick-search filter applies only when IsQuickSearch is true and the text is
        /// non-empty; otherwise every survey is paged. Either name matches, so searching "Q1" finds
        /// Name "Q1 Feedback" or an Arabic name holding "Q1". The survey type name is the Arabic
        /// one when the current language is ar, else the English one.
        /// </summary>
        public PagingResult<SurveyDto> GetAllSearch(QuickSearchDto quickSearch)
        {
            return _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetAllQueryable()
                .WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                    p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch))
                .Select(s => new SurveyDto
                {
                    SurveyCode = s.SurveyCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    SurveyTypeCode = s.SurveyTypeCode,
                    SurveyTypeName = (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                          (int)CommonUtilEnums.CurrentLanguage.ar ? s.SurveyType.Arabic_Name : s.SurveyType.Name,
                    EmployeeRuleFilterId = s.EmployeeRuleFilterId,
                    StartDate = s.StartDate,
                    EndDate = s.EndDate
                })
                .ToPagingResult(quickSearch.PagingRequest);
        }

        /// <summary>
        /// Validation runs before mapping, so a duplicate name throws before anything is added to
        /// the unit of work.
        /// </summary>
        public int AddSurvey(SurveyDto model)
        {
            _unitOfWork.LogData = LogData;
            CheckValidation(model);
            var entity = _mapper.Map<DAL.AdditionalHR.Entities.Survey.Survey>(model);
            _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().Add(entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Edit is keyed by model.SurveyCode; validation ignores that same code, so saving a survey
        /// under its own current name passes.
        /// </summary>
        public int EditSurvey(SurveyDto model)
        {
            _unitOfWork.LogData = LogData;
            CheckValidation(model);
            var entity = _mapper.Map<DAL.AdditionalHR.Entities.Survey.Survey>(model);
            _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().Edit(model.SurveyCode, entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Reads the default template of the share-survey notification type from the branch
        /// database and takes the first row. With no row it throws a no-data CustomException, which
        /// stops SendNotificationToUser before any notification is sent.
        /// </summary>
        public EmailTemplate GetEmailTemplate()
        {
            var entity = DapperDataLayer.Query<DAL.AdditionalHR.Entities.EmailTemplate>(
              ApplicationContext.AppConfiguration.BranchConnectionString,
              $@"select * from EmailTemplate where EmailTemplateTypeCode = {(int)EmailTemplateTypesEnums.ShareSurveyWithEmployeeNotification} AND IsDefault = 1")
          .FirstOrDefault();
            if (entity == null)
            {
                throw new CustomException(CommonRes.MsgNoData);
            }
            return entity;
        }
        /// <summary>
        /// Resolves recipients in steps: survey, then its rule id, then that rule's filter text,
        /// then employee codes from EmployeeRepo for the current language, then security user
        /// codes.
        /// </summary>
        public List<int> GetUsersForNotification(int surveycode)
        {
            // Get the rule for this survey 
            int ruleId = _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetById(surveycode).EmployeeRuleFilterId;
            string filter = DapperDataLayer.Query<string>(ApplicationContext.AppConfiguration.BranchConnectionString,
                    $"select EmployeeFilter from EmployeeRuleFilter where EmployeeRuleFilterId ={ruleId}")
                .FirstOrDefault();

            //Get emp from sp
            var userCodes = _unitOfWork.EmployeeRepo.GetSurveyEmployeeFilter(filter,
                ApplicationContext.AppConfiguration.CurrentLanguage);
            // Returning early with no employees avoids building an empty IN list for the next
            // query.
            if (userCodes == null || !userCodes.Any())
                return new List<int>();
            // For example, employee codes 5, 9 and 12 become "5,9,12" inside the IN clause.
            var employeeCodes = String.Join(",", userCodes);
            // Employees with no SecurityUser row add nothing, so the result can be shorter than
            // the employee list.
            var data = DapperDataLayer.Query<int>(ApplicationContext.AppConfiguration.BranchConnectionString,
                $"SELECT SecurityUserCode FROM SecurityUser  where EmployeeCode IN ({employeeCodes})").ToList();
            return data;
        }


        /// <summary>
        /// The survey is loaded before the try, so only the remove and commit are covered by the
        /// reference-constraint handling.
        /// </summary>
        public int Delete(int id)
        {
            _unitOfWork.LogData = LogData;
            var item = _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetById(id);
            try
            {
                _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().Remove(item);
                return _unitOfWork.Commit();
            }
            catch (DbUpdateException ex)
            {
                // The conflict is found by the wording of the database error in the inner
                // exception; any other DbUpdateException is rethrown unchanged.
                if (ex.InnerException?.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint") == true)
                {
                    throw new CustomException(SurveyRes.MsgCantDeleteThisRow);
                }
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Rows are always limited to one survey; the quick search then matches the question
        /// template description in either language. A missing category or template gives an empty
        /// string or a null number instead of a value. Names of the category and the question type
        /// follow the current language.
        /// </summary>
        public PagingResult<SurveyQuestionGridDto> GetSurveyQuestionSearch(QuickSearchDto quickSearch, int surveyCode)
        {
            var query = _unitOfWork.Repository<SurveyQuestion>().GetAllQueryable()
                .Include(s => s.SurveyCategory)
                .Include(s => s.Survey)
                .Include(s => s.QuestionTemplate)
                .ThenInclude(q => q.QuestionTypeNavigation)
                .Where(sq => sq.SurveyCode == surveyCode)
                .WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                    p =>
                        p.QuestionTemplate.QuestionDescription_Arabic.Contains(quickSearch.SrchQuickSearch) ||
                        p.QuestionTemplate.QuestionDescription.Contains(quickSearch.SrchQuickSearch)

                )
                .Select(s => new SurveyQuestionGridDto
                {
                    SurveyQuestionCode = s.SurveyQuestionCode,
                    QuestionTemplateCode = s.QuestionTemplateCode,
                    SurveyCategoryCode = s.SurveyCategoryCode,
                    SurveyCode = s.SurveyCode,
                    SurveyCategoryName = s.SurveyCategory == null
                        ? string.Empty
                        : (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                          (int)CommonUtilEnums.CurrentLanguage.ar
                            ? s.SurveyCategory.Arabic_Name
                            : s.SurveyCategory.Name,
                    QuestionDescription = s.QuestionTemplate == null ? string.Empty : s.QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = s.QuestionTemplate == null ? string.Empty : s.QuestionTemplate.QuestionDescription_Arabic,
                    QuestionGrade = s.QuestionTemplate == null ? (int?)null : s.QuestionTemplate.QuestionGrade,
                    QuestionTypeName = s.QuestionTemplate == null
                        ? string.Empty
                        : (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                          (int)CommonUtilEnums.CurrentLanguage.ar
                            ? s.QuestionTemplate.QuestionTypeNavigation.Arabic_Name
                            : s.QuestionTemplate.QuestionTypeNavigation.Name,
                    QuestionKind = s.QuestionTemplate == null ? (int?)null : s.QuestionTemplate.QuestionKind

                }); 
            // Paging is applied to the projected grid rows, after filtering.
            return query.ToPagingResult(quickSearch.PagingRequest);
        }

        /// <summary>
        /// Recipients are gathered before the template is read, so the recipient queries run even
        /// when a missing template then throws. The inherited SendNotificationToUsers receives the
        /// employee survey page link, the sending user, the survey, the template and the
        /// recipients. Commit then persists whatever it staged on the shared unit of work.
        /// </summary>
        public int SendNotificationToUser(int surveyCode, int userCode)
        {
            var lstUsers = GetUsersForNotification(surveyCode);
            var entity = GetEmailTemplate();

            var link = "/Survey/EmployeeSurvey";

            SendNotificationToUsers(link, userCode, surveyCode, entity, lstUsers, false);

            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Returns true or throws; callers here only use it for the throw. The English name is
        /// checked first, so when both names collide only the English-name message is raised. A row
        /// with the model's own SurveyCode is skipped, so editing survey 7 without renaming it does
        /// not collide with itself.
        /// </summary>
        private bool CheckValidation(SurveyDto model)
        {
            if (_unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetAllQueryable().Where(s => s.Name == model.Name && s.SurveyCode != model.SurveyCode).Any())
            {
                throw new CustomException(SurveyRes.NameAlreadyExist);
            }
            if (_unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetAllQueryable().Where(s => s.Arabic_Name == model.Arabic_Name && s.SurveyCode != model.SurveyCode).Any())
            {
                throw new CustomException(SurveyRes.ArabicNameAlreadyExist);
            }
            return true;
        }

        /// <summary>
        /// The list created here is only a placeholder; both branches replace it through the ref
        /// parameter and return the new list.
        /// </summary>
        public List<SurveyEmployeeQuestionCustomDto> GetSurveyQuestionList(int surveyCode, int employeeCode)
        {

            List<SurveyEmployeeQuestionCustomDto> surveyEmployeeQuestionAnswers = new List<SurveyEmployeeQuestionCustomDto>();
            int employeeSurveyCode = GetEmployeeSurveyCode(surveyCode, employeeCode);

            // A code above zero means the employee already has an EmployeeSurvey row; zero is the
            // default when none was found.
            if (employeeSurveyCode > 0)
            {
                return GetAnsweredSurveyQuestions(employeeSurveyCode, ref surveyEmployeeQuestionAnswers);
            }
            else
            {
                return GetUnansweredSurveyQuestions(surveyCode, ref surveyEmployeeQuestionAnswers);
            }


        }

        /// <summary>
        /// FirstOrDefault on an int projection yields 0 when the employee has no row for this
        /// survey.
        /// </summary>
        private int GetEmployeeSurveyCode(int surveyCode, int employeeCode)
        {
            return _unitOfWork.Repository<EmployeeSurvey>().GetAllQueryable().Where(a => a.SurveyCode == surveyCode && a.EmployeeCode == employeeCode).Select(a => a.EmployeeSurveyCode).FirstOrDefault();

        }

        /// <summary>
        /// Builds one row per saved answer of the employee survey. It carries the answer text and
        /// the answer and employee-survey codes. Multi-choice descriptions are picked by the
        /// current language, while ranking options keep both languages for the caller.
        /// </summary>
        private List<SurveyEmployeeQuestionCustomDto> GetAnsweredSurveyQuestions(int employeeSurveyCode, ref List<SurveyEmployeeQuestionCustomDto> surveyEmployeeQuestionAnswers)
        {

            surveyEmployeeQuestionAnswers = _unitOfWork.Repository<EmployeeSurveyQuestionAnswer>().GetAllQueryable().Where(s => s.EmployeeSurveyCode == employeeSurveyCode)
            .Include(s => s.Survey).Include(s => s.QuestionTemplate).ThenInclude(q => q.QuestionTypeNavigation).Include(s => s.QuestionTemplate.MultiChoiceAnswers).Include(s => s.QuestionTemplate.RatingAnswers).Include(s => s.QuestionTemplate.RankingAnswers).Include(s => s.SurveyCategory)
            .Select(s => new SurveyEmployeeQuestionCustomDto
            {
                LstMultiChoiceAnswerModel = s.QuestionTemplate.MultiChoiceAnswers.Select(a => new MultiChoiceAnswerDtoAddintionalHR
                {
                    MultiChoiceAnswerCode = a.MultiChoiceAnswerCode,
                    AnswerDescription = (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                          (int)CommonUtilEnums.CurrentLanguage.ar ? a.AnswerDescription_Arabic : a.AnswerDescription,
                    QuestionTemplateCode = a.QuestionTemplateCode,
                }).ToList(),
                RatingAnswers = s.QuestionTemplate.RatingAnswers.Select(a => new RatingAnswersDtoAdditionalHR
                {
                    RatingAnswerCode = a.RatingAnswerCode,
                    RatingNumber = a.RatingNumber,
                    RatingSymbolIcon = a.RatingSymbolIcon,
                    QuestionTemplateCode = a.QuestionTemplateCode,
                }).ToList(),
                RankingAnswers = s.QuestionTemplate.RankingAnswers.Select(a => new RankingAnswerDtoAdditionalHR
                {
                    RankingAnswerCode = a.RankingAnswerCode,
                    AnswerDescription = a.AnswerDescription,
                    AnswerDescription_Arabic = a.AnswerDescription_Arabic,
                    QuestionTemplateCode = a.QuestionTemplateCode,
                }).ToList(),
                QuestionTemplateCode = s.QuestionTemplateCode,
                SurveyCategoryCode = s.SurveyCategoryCode,
                SurveyCode = s.SurveyCode,
                SurveyCategoryName = s.SurveyCategory == null
                    ? string.Empty
                    : (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                      (int)CommonUtilEnums.CurrentLanguage.ar
                        ? s.SurveyCategory.Arabic_Name
                        : s.SurveyCategory.Name,
                QuestionDescription = s.QuestionTemplate == null ? string.Empty : s.QuestionTemplate.QuestionDescription,
                QuestionDescription_Arabic = s.QuestionTemplate == null ? string.Empty : s.QuestionTemplate.QuestionDescription_Arabic,
                QuestionGrade = s.QuestionTemplate == null ? (int?)null : s.QuestionTemplate.QuestionGrade,
                QuestionTypeName = s.QuestionTemplate == null
                    ? string.Empty
                    : (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                      (int)CommonUtilEnums.CurrentLanguage.ar
                        ? s.QuestionTemplate.QuestionTypeNavigation.Arabic_Name
                        : s.QuestionTemplate.QuestionTypeNavigation.Name,
                QuestionKind = s.QuestionTemplate == null ? (int?)null : s.QuestionTemplate.QuestionKind,
                AnswerText = s.AnswerText,
                StartDate = s.Survey.StartDate,
                EndDate = s.Survey.EndDate,
                surveyName = (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                      (int)CommonUtilEnums.CurrentLanguage.ar ? s.Survey.Arabic_Name : s.Survey.Name,
                EmployeeSurveyQuestionAnswerCode = s.EmployeeSurveyQuestionAnswerCode,
                QuestionTypeCode = s.QuestionTemplate.QuestionTypeCode,
                EmployeeSurveyCode = s.EmployeeSurveyCode

            }).ToList();


            // Runs in memory after ToList. For ranking questions, AnswerText holds the employee's
            // order as comma-separated ranking answer codes, and the options are re-sorted to
            // match. Answers of other types, and ranking rows with empty text, keep the loaded
            // order.
            foreach (var surveyEmployeeQuestionAnswer in surveyEmployeeQuestionAnswers)
            {
                var answerText = surveyEmployeeQuestionAnswer.AnswerText;

                if (!string.IsNullOrEmpty(answerText))
                {
                    var questionType = surveyEmployeeQuestionAnswer.QuestionTypeCode;

                    if (questionType == (int)CommonUtilEnums.QuestionType.Ranking)
                    {
                        // A piece that is not a whole number makes Convert.ToInt32 throw a
                        // FormatException.
                        List<int> orderList = answerText.Split(',').Select(x => Convert.ToInt32(x)).ToList();
                        // Example: AnswerText "30,10,20" with options 10, 20 and 30 gives the
                        // order 30, 10, 20. A code missing from the text gets index -1 and sorts
                        // to the front.
                        surveyEmployeeQuestionAnswer.RankingAnswers = surveyEmployeeQuestionAnswer.RankingAnswers.OrderBy(x => orderList.IndexOf(x.RankingAnswerCode.Value)).ToList();
                    }
                }
            }



            return surveyEmployeeQuestionAnswers;

        }

        /// <summary>
        /// Builds the blank form from the survey's question set. SurveyQuestionCode is filled, but
        /// AnswerText, EmployeeSurveyQuestionAnswerCode and EmployeeSurveyCode are not set here.
        /// Ranking options come back in their loaded order.
        /// </summary>
        private List<SurveyEmployeeQuestionCustomDto> GetUnansweredSurveyQuestions(int surveyCode, ref List<SurveyEmployeeQuestionCustomDto> surveyEmployeeQuestionAnswers)
        {

            surveyEmployeeQuestionAnswers = _unitOfWork.Repository<SurveyQuestion>().GetAllQueryable().Where(s => s.SurveyCode == surveyCode)
            .Include(s => s.SurveyCategory).Include(s => s.Survey).Include(s => s.QuestionTemplate).ThenInclude(q => q.QuestionTypeNavigation).Include(s => s.QuestionTemplate.MultiChoiceAnswers).Include(s => s.QuestionTemplate.RatingAnswers).Include(s => s.QuestionTemplate.RankingAnswers)
            .Select(s => new SurveyEmployeeQuestionCustomDto
            {
                LstMultiChoiceAnswerModel = s.QuestionTemplate.MultiChoiceAnswers.Select(a => new MultiChoiceAnswerDtoAddintionalHR
                {
                    MultiChoiceAnswerCode = a.MultiChoiceAnswerCode,
                    AnswerDescription = (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                          (int)CommonUtilEnums.CurrentLanguage.ar ? a.AnswerDescription_Arabic : a.AnswerDescription,
                    QuestionTemplateCode = a.QuestionTemplateCode,
                }).ToList(),
                RatingAnswers = s.QuestionTemplate.RatingAnswers.Select(a => new RatingAnswersDtoAdditionalHR
                {
                    RatingAnswerCode = a.RatingAnswerCode,
                    RatingNumber = a.RatingNumber,
                    RatingSymbolIcon = a.RatingSymbolIcon,
                    QuestionTemplateCode = a.QuestionTemplateCode,
                }).ToList(),
                RankingAnswers = s.QuestionTemplate.RankingAnswers.Select(a => new RankingAnswerDtoAdditionalHR
                {
                    RankingAnswerCode = a.RankingAnswerCode,
                    AnswerDescription = a.AnswerDescription,
                    AnswerDescription_Arabic = a.AnswerDescription_Arabic,
                    QuestionTemplateCode = a.QuestionTemplateCode,
                }).ToList(),
                SurveyQuestionCode = s.SurveyQuestionCode,
                QuestionTemplateCode = s.QuestionTemplateCode,
                SurveyCategoryCode = s.SurveyCategoryCode,
                SurveyCode = s.SurveyCode,
                SurveyCategoryName = s.SurveyCategory == null
                    ? string.Empty
                    : (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                      (int)CommonUtilEnums.CurrentLanguage.ar
                        ? s.SurveyCategory.Arabic_Name
                        : s.SurveyCategory.Name,
                QuestionDescription = s.QuestionTemplate == null ? string.Empty : s.QuestionTemplate.QuestionDescription,
                QuestionDescription_Arabic = s.QuestionTemplate == null ? string.Empty : s.QuestionTemplate.QuestionDescription_Arabic,
                QuestionGrade = s.QuestionTemplate == null ? (int?)null : s.QuestionTemplate.QuestionGrade,
                QuestionTypeName = s.QuestionTemplate == null
                    ? string.Empty
                    : (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                      (int)CommonUtilEnums.CurrentLanguage.ar
                        ? s.QuestionTemplate.QuestionTypeNavigation.Arabic_Name
                        : s.QuestionTemplate.QuestionTypeNavigation.Name,
                QuestionKind = s.QuestionTemplate == null ? (int?)null : s.QuestionTemplate.QuestionKind,
                StartDate = s.Survey.StartDate,
                EndDate = s.Survey.EndDate,
                surveyName = (int)ApplicationContext.AppConfiguration.CurrentLanguage ==
                      (int)CommonUtilEnums.CurrentLanguage.ar ? s.Survey.Arabic_Name : s.Survey.Name,
                QuestionTypeCode = s.QuestionTemplate.QuestionTypeCode
            }).ToList();

            // The list is returned and is also assigned to the ref parameter.
            return surveyEmployeeQuestionAnswers;

        }
    }


}
