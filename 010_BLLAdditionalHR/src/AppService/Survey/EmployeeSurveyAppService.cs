/*
 * Lists the surveys an employee may take and stores or edits that employee's answers. Listing
 * keeps surveys whose date window covers now and that match an optional quick search in the
 * database. It then runs a per-survey check in memory, which resolves the survey's employee filter
 * through Dapper and the employee repository. Adding answers writes a survey header and its
 * answers inside one transaction, with a commit between them to obtain the header key. Editing
 * updates only answers that already belong to one of the employee's survey headers. LogData must
 * be set before a write, because both write methods copy it onto the unit of work.
 */
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce;
using BLL.AdditionalHR.IAppSerivce.Survey;
using DAL.AdditionalHR;
using DAL.AdditionalHR.Entities.Survey;
using DAL.AdditionalHR.UnitOfWork;
using ApplicationContext = DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Models.AdditionalHR.Survey;
using SharedKernel.Global.Dto;
using DALTATO.Dapper;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.AdditionalHR.AppService.Survey
{
    public class EmployeeSurveyAppService : IEmployeeSurveyAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public DAL.AdditionalHR.LogData LogData { get; set; }

        public EmployeeSurveyAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #region SurveySettings
        /// <summary>
        /// Gets the survey's filter id and loads the filter text from the branch database. The
        /// employee repository then turns that filter and the employee into an employee code, and
        /// the method looks up a security user code for it. It returns true only when that code is
        /// positive; for example, a missing SecurityUser row yields 0 through FirstOrDefault, so
        /// the result is false.
        /// </summary>
        private bool CheckIfUserInSurvey(int surveycode, int? employeeCode)
        {
           
            int countOfusersCanTakeSameSurvey = 0;

            //1-get whole filters from survey settings
            var filterid = _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetById(surveycode).EmployeeRuleFilterId;
            var employeeFilter = DapperDataLayer.Query<string>(ApplicationContext.AppConfiguration.BranchConnectionString,
            "select EmployeeFilter from EmployeeRuleFilter where EmployeeRuleFilterId = @EmployeeRuleFilterId",
            new Dictionary<string, object> { { "EmployeeRuleFilterId", filterid } }).FirstOrDefault();
            //2-get def filter that have to work with
            var typeOfRule = _unitOfWork.EmployeeRepo.GetSurveyEmployeeFilterByEmployee(employeeFilter, ApplicationContext.AppConfiguration.CurrentLanguage, employeeCode);
            // A null or zero employee code skips the user lookup, leaving the value at 0 and the
            // result false.
            if (typeOfRule != null && typeOfRule > 0)
            {
                countOfusersCanTakeSameSurvey = DapperDataLayer.Query<int>(ApplicationContext.AppConfiguration.BranchConnectionString,
"SELECT SecurityUserCode FROM SecurityUser  where EmployeeCode = @EmployeeCode",
                new Dictionary<string, object> { { "EmployeeCode", typeOfRule } }).FirstOrDefault();
            }
           
           
            
            if(countOfusersCanTakeSameSurvey > 0)
            {
                return true;
            }
            return false;


        }
        #endregion

        /// <summary>
        /// ToList ends the database query because CheckIfUserInSurvey runs C# and its own queries,
        /// so it cannot be translated to SQL. Every survey that passes the date and search filters
        /// costs several extra queries.
        /// </summary>
        public PagingResult<SurveyDto> GetEmployeeSurveys(int? employeeCode, QuickSearchDto quickSearch)
        {
            var surveys = _unitOfWork.Repository<DAL.AdditionalHR.Entities.Survey.Survey>().GetAllQueryable()
                .Where(s => s.StartDate <= DateTime.Now && s.EndDate >= DateTime.Now)
                .Where(s => !quickSearch.IsQuickSearch || string.IsNullOrEmpty(quickSearch.SrchQuickSearch)
                    || s.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || s.Name.Contains(quickSearch.SrchQuickSearch))
                .ToList()
                .Where(s => CheckIfUserInSurvey(s.SurveyCode, employeeCode));
            // Paging is applied to the already filtered in-memory list, so the total count
            // reflects the per-user check.
            return _mapper.Map<List<SurveyDto>>(surveys).AsQueryable().ToPagingResult(quickSearch.PagingRequest);
        }

        /// <summary>
        /// The survey code comes from the first answer, so the list must not be empty, and all
        /// answers are stored under that one survey.
        /// </summary>
        public int AddSurveyEmployeeAnswer(List<EmployeeSurveyQuestionAnswerDto> model, int employeeCode)
        {
            _unitOfWork.LogData = LogData;
            using (var transaction = _unitOfWork.BeginTransaction())
            {
                try
                {
                    var lstEmployeeSurveyQuestionAnswer = _mapper.Map<List<EmployeeSurveyQuestionAnswer>>(model);

                    EmployeeSurvey employeeSurvey = new()
                    {
                        SurveyCode = model[0].SurveyCode,
                        EmployeeCode = employeeCode,
                    };
                    _unitOfWork.Repository<EmployeeSurvey>().Add(employeeSurvey);
                    // This first commit assigns the generated EmployeeSurveyCode that the answers
                    // below need. It runs inside the transaction, so a later failure rolls the
                    // header back as well.
                    _unitOfWork.Commit();

                    foreach (var item in lstEmployeeSurveyQuestionAnswer)
                    {
                        item.EmployeeSurveyCode = employeeSurvey.EmployeeSurveyCode;
                        _unitOfWork.Repository<EmployeeSurveyQuestionAnswer>().Add(item);
                    }

                    var res = _unitOfWork.Commit();
                    transaction.Commit();

                    return res;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    // Rethrows with the original exception kept as the inner exception, after the
                    // rollback.
                    throw new Exception("Transaction failed: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// There is no explicit transaction here, and every allowed edit is saved by the single
        /// final commit.
        /// </summary>
        public int EditSurveyEmployeeAnswer(List<EmployeeSurveyQuestionAnswerDto> model, int employeeCode)
        {
            _unitOfWork.LogData = LogData;

            var lstEmployeeSurveyQuestionAnswer = _mapper.Map<List<EmployeeSurveyQuestionAnswer>>(model);
            var answerCodes = lstEmployeeSurveyQuestionAnswer.Select(a => a.EmployeeSurveyQuestionAnswerCode).ToList();
            var employeeSurveys = _unitOfWork.Repository<EmployeeSurvey>().GetAllQueryable()
                .Where(s => s.EmployeeCode == employeeCode);
            // employeeSurveys is still a query, so Any becomes a subquery and the ownership check
            // runs in the database. The dictionary maps each answer code to its stored survey
            // header code.
            var ownedAnswers = _unitOfWork.Repository<EmployeeSurveyQuestionAnswer>().GetAllQueryable()
                .Where(a => answerCodes.Contains(a.EmployeeSurveyQuestionAnswerCode)
                    && employeeSurveys.Any(s => s.EmployeeSurveyCode == a.EmployeeSurveyCode))
                .Select(a => new { a.EmployeeSurveyQuestionAnswerCode, a.EmployeeSurveyCode })
                .ToList()
                .ToDictionary(a => a.EmployeeSurveyQuestionAnswerCode, a => a.EmployeeSurveyCode);
            foreach (var employee in lstEmployeeSurveyQuestionAnswer)
            {
                if (!ownedAnswers.TryGetValue(employee.EmployeeSurveyQuestionAnswerCode, out var employeeSurveyCode))
                {
                    // Answers that are not found or that belong to another employee are skipped
                    // without an error.
                    continue;
                }
                // Uses the stored header code rather than the submitted one, so an edit cannot
                // move an answer to a different survey.
                employee.EmployeeSurveyCode = employeeSurveyCode;
                _unitOfWork.Repository<EmployeeSurveyQuestionAnswer>().Edit(employee.EmployeeSurveyQuestionAnswerCode, employee);
            }
            return _unitOfWork.Commit();
        }
    }
}
