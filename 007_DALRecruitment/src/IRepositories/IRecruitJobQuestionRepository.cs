/*
 * Declares the question contract for a recruitment job: bulk add, removal by id, filtered and
 * paged listings, per-kind lookups keyed by question and template codes, and existence checks.
 * Listings return lazy IQueryable or IEnumerable sequences, while PagingResult wraps one page from
 * the shared paging helpers.
 */
using DALTATO.ArchitectureBase.IRepositories;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitJobQuestionRepository<RecruitJobQuestion> : IDomainRepository<RecruitJobQuestion>
    {
        void AddRange(IEnumerable<RecruitJobQuestion> entities);
        void Remove(int id);
        IEnumerable<RecruitJobQuestion> GetAll(int? questionTypeCode, int recruitJobCode);
        IEnumerable<QuestionTemplate> GetQuestionTemplateForRecruitJob(int? questionTypeCode, int recruitJobCode);
        PagingResult<RecruitJobQuestion> GetAllPaged(RecruitJobQuestionSearch search);
        IQueryable<RecruitJobQuestion> GetLstRecruitJobQuestion(int recruitJobCode);
        /// <summary>
        /// Returns int?, so callers must handle a null result rather than assume there is always a
        /// numeric total.
        /// </summary>
        int? GetMaxTotalGrade(int recruitJobCode);
        RecruitJobQuestion GetById(int id);
        int GetRecruitJobQuestionsCount(int recruitJobCode);
        RecruitJobQuestion GetRecruitJobQuestion(int recruitJobCode, int oldrecruitJobQuestionCode,bool isPrevious);
        bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode);
        /// <summary>
        /// These five lookups share one signature and differ only by name. Calling the wrong one
        /// for a question's kind still compiles.
        /// </summary>
        RecruitJobQuestion GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        RecruitJobQuestion GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        RecruitJobQuestion GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        RecruitJobQuestion GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode);
        RecruitJobQuestion GetRecruitRatingAnswerQuestion(int recruitJobQuestionCode, int questionTemplateCode);

        void UpdateQuestionAnswer(RecruitJobQuestion model);
        bool IsRecruitJobHaveQuestions(int recruitJobCode);
    }
}
