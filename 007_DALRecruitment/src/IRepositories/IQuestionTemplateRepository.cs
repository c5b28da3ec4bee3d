/*
 * Declares storage of question templates and their typed answers. Each answer-bearing question
 * type in QuestionTypes has its own edit method that saves the template with its answer entity:
 * closed, number range, date range, multiple choice, rating and ranking; open questions have no
 * answer entity here. Templates can be tied to positions, survey types and survey categories, and
 * checked for existence or removability.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DAL.Recruitment.Entities;

using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    public interface IQuestionTemplateRepository<QuestionTemplate> : IDisposable, IDomainRepository<QuestionTemplate>
    {
        IEnumerable<QuestionType> GetAllQuestionTypes();
        QuestionTemplate GetById(int id);
        IEnumerable<QuestionTemplate> GetAll();
        IQueryable<QuestionTemplate> GetAllQueryable();
        QuestionTemplate Find(int QuestionTemplateCode);
        void Add(QuestionTemplate entity);

        void Edit(QuestionTemplate entity);
        void Edit(int id, QuestionTemplate entity);

        void Remove(int id);

        /// <summary>
        /// Returns an int rather than a bool, so callers must interpret the number.
        /// </summary>
        int CanRemoveQuestionTemplate(int id);
        /// <summary>
        /// Defaults are keyed by position code as a string, while templates use int codes.
        /// </summary>
        List<QuestionTemplate> GetDefaultQuestionsForJob(string positionCode);
        int AddRangeQuestionTemplatePositions(IList<QuestionTemplatePositions> entities);


        void EditClosedQuestion(QuestionTemplate entity ,ClosedAnswer entityClosedAnswer);
        IQueryable<QuestionTemplate> GetNumRangeQuestion(int id);
        void EditNumRangeQuestion(QuestionTemplate questionTemplateEntity, NumRangeAnswer NumRangeAnswerEntity);

        void EditDateRangeQuestion(QuestionTemplate questionTemplateEntity, DateRangeAnswer dateRangeAnswerEntity);

        /// <summary>
        /// Multiple choice and ranking take a list of answer entities; the other typed edits take a
        /// single one.
        /// </summary>
        void EditMultiChoiceQuestion(QuestionTemplate questionTemplateEntity, List<MultiChoiceAnswer> multiChoiceAnswerEntity);
        /// <summary>
        /// questionTemplateCode is nullable, so the check can be called without a template code.
        /// </summary>
        bool IsQuestionExist(int? questionTemplateCode, int questionTypeCode, string questionDescription);

        void AddQuestionTemplateSurveyTypes(QuestionTemplateSurveyType entity) ;

        IEnumerable<QuestionTemplateSurveyType> GetAllQuestionTemplateSurveyTypes();

        void RemoveQuestionTemplateSurveyTypes(QuestionTemplateSurveyType entity);
        IQueryable<QuestionTemplateSurveyType> GetAllQuestionTemplateSurveyTypeQueryable();







        void AddQuestionTemplateSurveyCategories(QuestionTemplateSurveyCategory entity);

        IEnumerable<QuestionTemplateSurveyCategory> GetAllQuestionTemplateSurveyCategories();

        void RemoveQuestionTemplateSurveyCategories(QuestionTemplateSurveyCategory entity);
        IQueryable<QuestionTemplate> GetRatingQuestion(int id);
        void EditRatingQuestion(QuestionTemplate questionTemplateEntity, RatingAnswer ratingAnswerEntity);



        void EditRankingQuestion(QuestionTemplate questionTemplateEntity, List<RankingAnswer> rankingAnswerrEntity);
        IQueryable<QuestionTemplate> GetRankingQuestion(int id);
    }
}
