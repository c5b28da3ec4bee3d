/*
 * Stores and edits recruitment question templates through an Entity Framework Core context: plain
 * templates, their answer rows for each question type, their links to positions, and survey type
 * and category lookups. Most methods only stage changes on the shared context, so nothing reaches
 * the database until the caller calls SaveChanges. The one exception is
 * AddRangeQuestionTemplatePositions, which saves. Each Edit method loads the stored template by
 * QuestionTemplateCode and keeps its creation audit fields. It then copies the incoming values
 * over the stored ones and replaces the template's position links wholesale.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DALTATO.ArchitectureBase.IRepositories;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DAL.Recruitment.Repositories;
public class QuestionTemplateRepository : IQuestionTemplateRepository<QuestionTemplate>
{
    /// <summary>
    /// Set to null on disposal, so any member called after Dispose fails on a null context.
    /// </summary>
    private RecruitmentContext _context;
    public QuestionTemplateRepository(RecruitmentContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Disposes the context handed to the constructor, so a context shared with other repositories
    /// becomes unusable for them too.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // A second call finds _context already null and returns, so disposing twice is harmless.
        if (!disposing)
            return;
        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
    }

    public IEnumerable<QuestionType> GetAllQuestionTypes()
    {
        return _context.Rec_QuestionTypes.ToList();
    }

    /// <summary>
    /// Only tracks the entity as Added; the insert happens when the context is saved.
    /// </summary>
    public void Add(QuestionTemplate entity)
    {
        _context.Rec_QuestionTemplates.Add(entity);
    }

    /// <summary>
    /// The edit is restricted when any job question already refers to the template: then only
    /// IsActive and IsDefaultForPMS are taken from the incoming entity, otherwise every scalar
    /// value is copied. In both cases the audit values and the position links are updated.
    /// </summary>
    public void Edit(QuestionTemplate entity)
    {
        #region EditMode

        var isQuestionTemplateUsed = _context.RecruitJobQuestions.Any(p => p.QuestionTemplateCode == entity.QuestionTemplateCode);
        // If no stored template has this code, entityToUpdate is null and the audit copy below
        // throws a NullReferenceException.
        var entityToUpdate = _context.Rec_QuestionTemplates.FirstOrDefault(x => x.QuestionTemplateCode == entity.QuestionTemplateCode);

        //preserv the old data
        entity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        entity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        if (isQuestionTemplateUsed)
        {
            entityToUpdate.IsActive = entity.IsActive;
            entityToUpdate.IsDefaultForPMS = entity.IsDefaultForPMS;
            // Forces IsDefaultForPMS into the UPDATE statement whether or not change detection saw
            // a difference.
            _context.Entry(entityToUpdate).Property(p => p.IsDefaultForPMS).IsModified = true;
        }
        else
            _context.Entry(entityToUpdate).CurrentValues.SetValues(entity);


        // This must run after the creation date and creator are copied onto the incoming audit, or
        // SetValues would overwrite the stored ones with the incoming values.
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(entity.Audit);


        // The positions are replaced, not merged: every link held by the stored template is
        // deleted and every link on the incoming entity is inserted, so an empty incoming list
        // leaves the template with no positions.
        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(entity.QuestionTemplatePositions);

        #endregion

    }

    /// <summary>
    /// Unlike GetById, this eagerly loads QuestionTemplatePositions; it returns null when no
    /// template has the code.
    /// </summary>
    public QuestionTemplate Find(int QuestionTemplateCode)
    {
        return _context.Rec_QuestionTemplates.Include(x => x.QuestionTemplatePositions).FirstOrDefault(x => x.QuestionTemplateCode == QuestionTemplateCode);
    }

    public IEnumerable<QuestionTemplate> GetAll()
    {
        // Materialises the whole table into memory; GetAllQueryable below leaves filtering and
        // paging to the database.
        return _context.Rec_QuestionTemplates.ToList();
    }
    public IQueryable<QuestionTemplate> GetAllQueryable()
    {
        return _context.Rec_QuestionTemplates.AsQueryable();
    }

    public QuestionTemplate GetById(int id)
    {
        return _context.Rec_QuestionTemplates.FirstOrDefault(x => x.QuestionTemplateCode == id);
    }

    /// <summary>
    /// Removes the template together with its answer rows and position links; Find returns null for
    /// an unknown id, and the switch then throws.
    /// </summary>
    public void Remove(int id)
    {
        var entityToDelete = _context.Rec_QuestionTemplates.Find(id);
        // Only the answer table that matches the template's type is cleared. For example, a
        // template whose QuestionTypeCode is the ranking value loses only its Rec_RankingAnswers
        // rows. A type with no case here deletes no answer rows.
        switch (entityToDelete.QuestionTypeCode)
        {
            case (int)QuestionTypes.ClosedQuestion:
                _context.Rec_ClosedAnswers.RemoveRange(_context.Rec_ClosedAnswers.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                break;

            case (int)QuestionTypes.NumRangeQuestion:
                _context.NumRangeAnswers.RemoveRange(_context.NumRangeAnswers.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                break;
            case (int)QuestionTypes.DateRangeQuestion:
                _context.Rec_DateRangeAnswers.RemoveRange(_context.Rec_DateRangeAnswers.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                break;

            case (int)QuestionTypes.MultiChoiceQuestion:
                _context.Rec_MultiChoiceAnswers.RemoveRange(_context.Rec_MultiChoiceAnswers.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                break;
            case (int)QuestionTypes.RatingQuestion:
                _context.RatingAnswers.RemoveRange(_context.RatingAnswers.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                break;
            case (int)QuestionTypes.RankingQuestion:
                _context.Rec_RankingAnswers.RemoveRange(_context.Rec_RankingAnswers.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                break;
        }
        
        // Position links are removed before the template itself, so the staged deletes cover both
        // the children and their parent.
        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToDelete.QuestionTemplatePositions);
        _context.Rec_QuestionTemplates.Remove(entityToDelete);
    }
    /// <summary>
    /// Returns -1 when any job question still refers to the template and 1 otherwise, never a
    /// count.
    /// </summary>
    public int CanRemoveQuestionTemplate(int id)
    {
        var p = _context.Rec_QuestionTemplates.Find(id);
        // Query().Count() counts the related job questions in the database without loading the
        // collection; if Find returned null, Entry(p) throws.
        var enrollCount = _context.Entry(p).Collection(b => b.RecruitJobQuestions).Query().Count();
        if (enrollCount > 0)
            return -1;
        return 1;

    }
    /// <summary>
    /// To check if question is exist as a template in the system or not
    /// </summary>
    /// <param name="questionTemplateCode">
    /// Question template code, it's needed in edit case to check that the question if exist with different code from the question 
    /// that we are editing, but in add case this param will be null
    /// </param>
    /// <param name="questionTypeCode"> question type code</param>
    /// <param name="questionDescription">question description (question)</param>
    /// <returns>
    /// return value >> true in case question is exist, false in case question is not exist
    /// </returns>
    public bool IsQuestionExist(int? questionTemplateCode, int questionTypeCode, string questionDescription)
    {
        // Passing the code of the template being edited leaves that row out of the search. For
        // example, saving template 5 with its own description returns false, while a matching
        // description on template 7 returns true. With a null code, no row is left out.
        return _context.Rec_QuestionTemplates.Any(p => p.QuestionTemplateCode != questionTemplateCode
                                                    && p.QuestionTypeCode == questionTypeCode
                                                    && p.QuestionDescription == questionDescription);
    }

    public List<QuestionTemplate> GetDefaultQuestionsForJob(string positionCode)
    {
        // One Where with an OR, so a template that is a default and is also linked to the position
        // appears once.
        return _context.Rec_QuestionTemplates.Where(p => p.IsDefaultForPMS 
                                                      || p.QuestionTemplatePositions.Any(x=>x.PositionCode== positionCode)).ToList();
    }

    /// <summary>
    /// The only member that saves. The returned count covers every pending change in the context,
    /// not just these links.
    /// </summary>
    public int AddRangeQuestionTemplatePositions(IList<QuestionTemplatePositions> entities)
    {
        _context.Rec_QuestionTemplatePositions.AddRange(entities);
        return _context.SaveChanges();
    }

    /// <summary>
    /// Overwrites both the template's scalar values and the single closed answer identified by
    /// ClosedAnswerCode, then replaces the position links in the same way Edit does.
    /// </summary>
    public void EditClosedQuestion(QuestionTemplate entity, ClosedAnswer entityClosedAnswer)
    {
        #region EditMode

        // SingleOrDefault throws if more than one template has the code and returns null if none
        // does.
        var entityToUpdate = _context.Rec_QuestionTemplates.SingleOrDefault(p => p.QuestionTemplateCode == entity.QuestionTemplateCode);

        //preserv the old data
        entity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        entity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        _context.Entry(entityToUpdate).CurrentValues.SetValues(entity);
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(entity.Audit);

        // The answer must already exist: a null result from Find makes Entry throw, unlike the
        // upsert used for numeric, date and rating answers.
        var entityClosedAnswerToEdit = _context.Rec_ClosedAnswers.Find(entityClosedAnswer.ClosedAnswerCode);
        _context.Entry(entityClosedAnswerToEdit).CurrentValues.SetValues(entityClosedAnswer);


        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(entity.QuestionTemplatePositions);

        #endregion
    }

    /// <summary>
    /// Returns a query with zero or one template, so the caller can add Include calls for the
    /// answer rows before running it.
    /// </summary>
    public IQueryable<QuestionTemplate> GetNumRangeQuestion(int id)
    {
        return _context.Rec_QuestionTemplates.Where(p => p.QuestionTemplateCode == id).AsQueryable();
    }
    /// <summary>
    /// Updates the template and its position links as in EditClosedQuestion. The numeric range
    /// answer is inserted or updated instead of requiring an existing row.
    /// </summary>
    public void EditNumRangeQuestion(QuestionTemplate questionTemplateEntity, NumRangeAnswer numRangeAnswerEntity)
    {
        var entityToUpdate = _context.Rec_QuestionTemplates.SingleOrDefault(p => p.QuestionTemplateCode == questionTemplateEntity.QuestionTemplateCode);

        //preserv the old data
        questionTemplateEntity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        questionTemplateEntity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        _context.Entry(entityToUpdate).CurrentValues.SetValues(questionTemplateEntity);
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(questionTemplateEntity.Audit);

        // Find checks the tracked entities before it queries the database. A null result means no
        // answer row has this key, so the incoming one is added as new; otherwise its values are
        // copied onto the stored row.
        var entityNumRangeAnswer = _context.NumRangeAnswers.Find(numRangeAnswerEntity.NumRangeAnswerCode);
        if (entityNumRangeAnswer == null)
        {
            _context.NumRangeAnswers.Add(numRangeAnswerEntity);
        }
        else
        {
            _context.Entry(entityNumRangeAnswer).CurrentValues.SetValues(numRangeAnswerEntity);
        }



        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(questionTemplateEntity.QuestionTemplatePositions);
    }


    /// <summary>
    /// Same flow as EditNumRangeQuestion, with a date range answer in place of the numeric one.
    /// </summary>
    public void EditDateRangeQuestion(QuestionTemplate questionTemplateEntity, DateRangeAnswer dateRangeAnswerEntity)
    {
        var entityToUpdate = _context.Rec_QuestionTemplates.SingleOrDefault(p => p.QuestionTemplateCode == questionTemplateEntity.QuestionTemplateCode);

        //preserv the old data
        questionTemplateEntity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        questionTemplateEntity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        _context.Entry(entityToUpdate).CurrentValues.SetValues(questionTemplateEntity);
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(questionTemplateEntity.Audit);

        var entityDateRangeAnswer = _context.Rec_DateRangeAnswers.Find(dateRangeAnswerEntity.DateRangeAnswerCode);
        if (entityDateRangeAnswer == null)
        {
            _context.Rec_DateRangeAnswers.Add(dateRangeAnswerEntity);
        }
        else
        {
            _context.Entry(entityDateRangeAnswer).CurrentValues.SetValues(dateRangeAnswerEntity);
        }



        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(questionTemplateEntity.QuestionTemplatePositions);
    }
    /// <summary>
    /// Multi-choice answers are a list, so they are replaced rather than matched one by one. Every
    /// stored choice is deleted and every incoming choice is inserted.
    /// </summary>
    public void EditMultiChoiceQuestion(QuestionTemplate questionTemplateEntity, List<MultiChoiceAnswer> multiChoiceAnswerEntity)
    {
        #region EditMode

        var entityToUpdate = _context.Rec_QuestionTemplates.SingleOrDefault(p => p.QuestionTemplateCode == questionTemplateEntity.QuestionTemplateCode);

        //preserv the old data
        questionTemplateEntity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        questionTemplateEntity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        _context.Entry(entityToUpdate).CurrentValues.SetValues(questionTemplateEntity);
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(questionTemplateEntity.Audit);

        #region  remove old multichoice and add the new one

        /*****************start multi choice question**************/
        _context.Rec_MultiChoiceAnswers.RemoveRange(entityToUpdate.MultiChoiceAnswers.ToList());
        // The incoming choices are added as new rows, so the incoming list replaces the stored
        // choices in full.
        _context.Rec_MultiChoiceAnswers.AddRange(multiChoiceAnswerEntity);
        /*****************end multi choice question**************/
        #endregion

        #region Question Class Assign

        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(questionTemplateEntity.QuestionTemplatePositions);

        #endregion

        #endregion
    }

    public void Edit(int id, QuestionTemplate entity)
    {
        throw new NotImplementedException();
    }

    public void Remove(QuestionTemplate entity)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// The survey type and category members work directly on their DbSets. Add and Remove only
    /// stage the change until the context is saved.
    /// </summary>
    public IEnumerable<QuestionTemplateSurveyType> GetAllQuestionTemplateSurveyTypes()
    {
        return _context.QuestionTemplateSurveyTypes.ToList();
    }
    public IQueryable<QuestionTemplateSurveyType> GetAllQuestionTemplateSurveyTypeQueryable()
    {
        return _context.QuestionTemplateSurveyTypes.AsQueryable();
    }
    public void AddQuestionTemplateSurveyTypes(QuestionTemplateSurveyType entity)
    {
        _context.QuestionTemplateSurveyTypes.Add(entity);
    }
    public void RemoveQuestionTemplateSurveyTypes(QuestionTemplateSurveyType entity)
    {
       _context.QuestionTemplateSurveyTypes.Remove(entity);
    }
    public IEnumerable<QuestionTemplateSurveyCategory> GetAllQuestionTemplateSurveyCategories()
    {
        return _context.QuestionTemplateSurveyCategories.ToList();
    }

    public void AddQuestionTemplateSurveyCategories(QuestionTemplateSurveyCategory entity)
    {
        _context.QuestionTemplateSurveyCategories.Add(entity);
    }
    public void RemoveQuestionTemplateSurveyCategories(QuestionTemplateSurveyCategory entity)
    {
        _context.QuestionTemplateSurveyCategories.Remove(entity);
    }

    public IQueryable<QuestionTemplate> GetRatingQuestion(int id)
    {
        return _context.Rec_QuestionTemplates.Where(p => p.QuestionTemplateCode == id).AsQueryable();
    }
    /// <summary>
    /// Same flow as EditNumRangeQuestion: the rating answer is inserted or updated by
    /// RatingAnswerCode.
    /// </summary>
    public void EditRatingQuestion(QuestionTemplate questionTemplateEntity, RatingAnswer ratingAnswerEntity)
    {
        var entityToUpdate = _context.Rec_QuestionTemplates.SingleOrDefault(p => p.QuestionTemplateCode == questionTemplateEntity.QuestionTemplateCode);

        //preserv the old data
        questionTemplateEntity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        questionTemplateEntity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        _context.Entry(entityToUpdate).CurrentValues.SetValues(questionTemplateEntity);
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(questionTemplateEntity.Audit);


        var entityRatingAnswer = _context.RatingAnswers.Find(ratingAnswerEntity.RatingAnswerCode);
        if (entityRatingAnswer == null)
        {
            _context.RatingAnswers.Add(ratingAnswerEntity);
        }
        else
        {
            _context.Entry(entityRatingAnswer).CurrentValues.SetValues(ratingAnswerEntity);
        }



        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(questionTemplateEntity.QuestionTemplatePositions);
    }

    public IQueryable<QuestionTemplate> GetRankingQuestion(int id)
    {
        return _context.Rec_QuestionTemplates.Where(p => p.QuestionTemplateCode == id).AsQueryable();
    }
    /// <summary>
    /// Like EditMultiChoiceQuestion, the ranking answers are replaced as a whole list instead of
    /// being matched by key.
    /// </summary>
    public void EditRankingQuestion(QuestionTemplate questionTemplateEntity, List<RankingAnswer> rankingAnswerrEntity)
    {
        var entityToUpdate = _context.Rec_QuestionTemplates.SingleOrDefault(p => p.QuestionTemplateCode == questionTemplateEntity.QuestionTemplateCode);

        //preserv the old data
        questionTemplateEntity.Audit.CreationDate = entityToUpdate.Audit.CreationDate;
        questionTemplateEntity.Audit.CreatedBy = entityToUpdate.Audit.CreatedBy;

        _context.Entry(entityToUpdate).CurrentValues.SetValues(questionTemplateEntity);
        _context.Entry(entityToUpdate.Audit).CurrentValues.SetValues(questionTemplateEntity.Audit);

        #region  remove old Ranking and add the new one

        /*****************start answer -> Ranking question**************/
        _context.Rec_RankingAnswers.RemoveRange(entityToUpdate.RankingAnswers.ToList());
        // The incoming ranking answers are inserted as new rows after all the stored ones are
        // removed.
        _context.Rec_RankingAnswers.AddRange(rankingAnswerrEntity);
        /*****************end answer -> Ranking question**************/
        #endregion

        #region Question Class Assign

        _context.Rec_QuestionTemplatePositions.RemoveRange(entityToUpdate.QuestionTemplatePositions.ToList());
        _context.Rec_QuestionTemplatePositions.AddRange(questionTemplateEntity.QuestionTemplatePositions);

        #endregion
    }
}
