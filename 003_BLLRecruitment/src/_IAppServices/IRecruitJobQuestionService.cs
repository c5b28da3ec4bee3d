/*
 * Declares the contract for questions attached to a recruitment job. It covers listing, counting,
 * stepping through, saving and removing them, and fetching each question's template details. The
 * five typed getters all take a question code and a template code, but each returns a different
 * template DTO, so the caller must pick the one that matches the question's type. Every member is
 * synchronous, and the interface also extends ILogData.
 */
using Models.Recruitment;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment._IAppServices
{
    public interface IRecruitJobQuestionService :ILogData
    {
        /// <summary>
        /// questionTypeCode is nullable here and in GetQuestionTemplateForRecruitJob, but
        /// CheckRecruitJobAnswerExist requires it.
        /// </summary>
        IEnumerable<RecruitJobQuestionDto> GetAll(int? questionTypeCode , int recruitJobCode);
        int AddRange(List<RecruitJobQuestionDto> lstRecruitJobQuestion);
        IEnumerable<RecruitJobQuestionDto> GetQuestionTemplateForRecruitJob(int? questionTypeCode, int recruitJobCode);
        public int GetRecruitJobQuestionsCount(int recruitJobCode);
        public bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode);
             /// <summary>
             /// Takes the job code, a prior question code and a flag, and returns one question
             /// rather than a list.
             /// </summary>
             RecruitJobQuestionDto GetRecruitJobQuestion(int recruitJobCode, int oldrecruitJobQuestionCode, bool isPrevious);
             ClosedQuestionTemplateDto GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        NumRangeQuestionTemplateDto GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        DateRangeQuestionTemplateDto GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        RatingQuestionTemplateDto GetRecruitRatingAnswerQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        MultiChoiceQuestionTemplateDto GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        RecruitJobQuestionDto GetById(int id);
        PagingResult<RecruitJobQuestionDto> GetAllSearch(RecruitJobQuestionSearch search);
        /// <summary>
        /// The two Save overloads differ: this one takes a list, the other takes one model with an
        /// id that is 0 when omitted.
        /// </summary>
        int Save(List<RecruitJobQuestionDto> models);
        int Save(RecruitJobQuestionDto model, int id = 0);
        int Remove(int id);
    }
}
