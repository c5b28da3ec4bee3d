/*
 * Defines the question template bank: general create, read, update and delete, a paged search
 * returning QuestionTemplateGridDto, a duplicate check, a removal check, and default questions for
 * a position. It also has typed methods for closed, numeric range, date range, multiple choice,
 * rating and ranking questions. Each typed group follows one pattern: get by id returns the typed
 * DTO, add returns an int, and edit returns nothing. Survey questions without categories and the
 * list of question types complete it.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// IsQuestionExist takes a nullable template code together with the question type and
    /// description, so callers may pass null for the template code. CanRemoveQuestionTemplate
    /// returns an int rather than a bool. GetDefaultQuestionsForJob uses a string position code,
    /// like IJobAppService.GetById. EditClosedQuestion is the only typed edit that takes a separate
    /// id; the other typed edits take only the DTO. LogData comes from ILogData.
    /// </summary>
    public interface IQuestionTemplateService : ILogData
    {
        #region General

        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required Question Model</returns>
        QuestionTemplateDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<QuestionTemplateDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<QuestionTemplateGridDto> GetAllSearch(QuestionTemplateSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(QuestionTemplateDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);

        #endregion General


        /// <summary>
        /// IsQuestionExist
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionTypeCode"></param>
        /// <param name="questionDescription"></param>
        /// <returns></returns>
        bool IsQuestionExist(int? questionTemplateCode, int questionTypeCode, string questionDescription);

        /// <summary>
        /// CanRemoveQuestionTemplate
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int CanRemoveQuestionTemplate(int id);

        /// <summary>
        /// Get Default Questions For Job
        /// </summary>
        /// <param name="positionCode"></param>
        /// <returns></returns>
        List<RecruitJobQuestionDto> GetDefaultQuestionsForJob(string positionCode);

        #region Closed Question Type

        /// <summary>
        /// Get Closed Question
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ClosedQuestionTemplateDto GetClosedQuestion(int id);

        /// <summary>
        /// Add Closed Question
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        int AddClosedQuestion(ClosedQuestionTemplateDto entity);

        /// <summary>
        /// Edit Closed Question
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="id"></param>
        void EditClosedQuestion(ClosedQuestionTemplateDto entity, int id);

        #endregion Closed Question Type

        #region Numeric Range Question Type

        /// <summary>
        /// Get Num Range Question
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        NumRangeQuestionTemplateDto GetNumRangeQuestion(int id);

        /// <summary>
        /// Add Num Range Question
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        int AddNumRangeQuestion(NumRangeQuestionTemplateDto entity);

        /// <summary>
        /// Edit Num Range Question
        /// </summary>
        /// <param name="entity"></param>
        void EditNumRangeQuestion(NumRangeQuestionTemplateDto entity);

        #endregion Numeric Range Question Type

        #region Date Range Question Type

        /// <summary>
        /// Get Date Range Question
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DateRangeQuestionTemplateDto GetDateRangeQuestion(int id);

        /// <summary>
        /// Add Date Range Question
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        int AddDateRangeQuestion(DateRangeQuestionTemplateDto entity);

        /// <summary>
        /// Edit Date Range Question
        /// </summary>
        /// <param name="entity"></param>
        void EditDateRangeQuestion(DateRangeQuestionTemplateDto entity);

        #endregion Date Range Question Type

        #region Multi Answer Question Type

        /// <summary>
        /// Get Multi Choice Question
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        MultiChoiceQuestionTemplateDto GetMultiChoiceQuestion(int id);

        /// <summary>
        /// Add Multi Choice Question
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        int AddMultiChoiceQuestion(MultiChoiceQuestionTemplateDto entity);


        /// <summary>
        /// Edit Multi Choice Question
        /// </summary>
        /// <param name="entity"></param>
        void EditMultiChoiceQuestion(MultiChoiceQuestionTemplateDto entity);

        #endregion Multi Answer Question Type

        #region Rating Question Type

        /// <summary>Get Question Template Rating By QuestionCode Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required QuestionTemplate Model</returns>
        RatingQuestionTemplateDto GetRatingQuestion(int id);


        /// <summary>
        /// Add Rating Question
        /// </summary>
        /// <param name="entityModel"></param>
        /// <returns></returns>
        int AddRatingQuestion(RatingQuestionTemplateDto entityModel);

        /// <summary>
        /// Edit Rating Question
        /// </summary>
        /// <param name="entityModel"></param>
        void EditRatingQuestion(RatingQuestionTemplateDto entityModel);

        #endregion Rating Question Type

        #region Rank Question Type

        /// <summary>  Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required QuestionRanking Model</returns>
        RankingQuestionTemplateDto GetRankingQuestion(int id);


        /// <summary>
        /// Add Ranking Question
        /// </summary>
        /// <param name="entityModel"></param>
        /// <returns></returns>
        int AddRankingQuestion(RankingQuestionTemplateDto entityModel);

        /// <summary>
        /// Edit Ranking Question
        /// </summary>
        /// <param name="entityModel"></param>
        void EditRankingQuestion(RankingQuestionTemplateDto entityModel);

        #endregion Rank Question Type

        /// <summary>
        /// Get Questions Survay Without Categories
        /// </summary>
        /// <param name="surveyTypeCode"></param>
        /// <returns></returns>
        List<QuestionTemplateDto> GetQuestionsSurveyWithoutCategories(int surveyTypeCode);

        /// <summary>
        /// Get All Question Types List
        /// </summary>
        /// <returns></returns>
        IList<QuestionTypeListDto> GetAllQuestionTypesList();
    }
}
