/*
 * Provides Entity Framework Core data access for a recruitment job's questions and their five
 * kinds of answer rows: closed, date range, number range, multi-choice and rating. Read methods
 * mostly run no-tracking queries with eager loading. AddRange, Remove, Edit and
 * UpdateQuestionAnswer only stage changes on the shared context and none of them calls
 * SaveChanges, so the caller must save afterwards. The context passed in is owned by the
 * repository and is disposed with it, and no method should be called after Dispose. The kind of
 * answer is chosen by comparing a question type code with the QuestionTypes enum.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Recruitment.Repositories;


public class RecruitJobQuestionRepository : IRecruitJobQuestionRepository<RecruitJobQuestion>
{
    /// <summary>
    /// Not readonly because Dispose(bool) sets it to null once the context has been disposed.
    /// </summary>
    private RecruitmentContext _context;

    public RecruitJobQuestionRepository(RecruitmentContext context)
    {
        _context = context;
    }

    public RecruitJobQuestion? GetById(int id)
    {
        // AsSplitQuery runs one SQL query per included collection instead of joining all five
        // one-to-many tables into a single result that multiplies rows. The result is untracked,
        // so changes made to it are not saved. Returns null when the code does not exist.
        return _context.RecruitJobQuestions
            .AsNoTracking()
            .Include(p => p.RecruitMultiChoiceAnswers)
            .Include(p => p.RecruitDateRangeAnswers)
            .Include(p => p.RecruitNumRangeAnswers)
            .Include(p => p.RecruitClosedAnswers)
            .Include(p => p.RecruitRatingAnswers)
            .AsSplitQuery()
            .FirstOrDefault(p => p.RecruitJobQuestionCode == id);
    }

    public void AddRange(IEnumerable<RecruitJobQuestion> entities)
    {
        _context.RecruitJobQuestions.AddRange(entities);
    }

    public void Remove(int id)
    {
        // A tracking query, so the question and every loaded answer are in the change tracker and
        // can be marked Deleted below.
        var entity = _context.RecruitJobQuestions
            .Include(x => x.RecruitClosedAnswers)
            .Include(x => x.RecruitDateRangeAnswers)
            .Include(x => x.RecruitMultiChoiceAnswers)
            .Include(x => x.RecruitNumRangeAnswers)
            .Include(x => x.RecruitRatingAnswers)
            .FirstOrDefault(x => x.RecruitJobQuestionCode == id);
        // The tracking query above already attaches what it loads, so this branch only runs if the
        // entity ended up Detached.
        if (_context.Entry(entity!).State == EntityState.Detached)
        {
            _context.RecruitJobQuestions.Attach(entity!);
        }
        // Each answer collection is marked Deleted along with its question, so all of the rows go
        // in the same save.
        _context.RecruitClosedAnswers.RemoveRange(entity!.RecruitClosedAnswers);
        _context.RecruitDateRangeAnswers.RemoveRange(entity!.RecruitDateRangeAnswers);
        _context.RecruitMultiChoiceAnswers.RemoveRange(entity!.RecruitMultiChoiceAnswers);
        _context.RecruitNumRangeAnswers.RemoveRange(entity!.RecruitNumRangeAnswers);
        _context.RecruitRatingAnswers.RemoveRange(entity!.RecruitRatingAnswers);
        _context.RecruitJobQuestions.Remove(entity);
    }

    public IEnumerable<RecruitJobQuestion> GetAll(int? questionTypeCode, int recruitJobCode)
    {
        // A null questionTypeCode disables the type filter. The template navigation is used only
        // for filtering and is not loaded on the returned questions.
        return _context.RecruitJobQuestions.AsNoTracking().Where(p => questionTypeCode == null || p.QuestionTemplateNavigation.QuestionTypeCode == questionTypeCode).Where(p => p.RecruitJobCode == recruitJobCode).ToList();
    }

    public int GetRecruitJobQuestionsCount(int recruitJobCode)
    {

        return _context.RecruitJobQuestions.Count(p => p.RecruitJobCode == recruitJobCode);
    }

    public RecruitJobQuestion? GetRecruitJobQuestion(int recruitJobCode,int oldrecruitJobQuestionCode, bool isPrevious)
    {
        IQueryable<RecruitJobQuestion> recruitJobQuestions;
        if (isPrevious)
        {
           // The previous question is the largest code below the old one and the next is the
           // smallest code above it. For example, if a job has codes 3, 7 and 9 and the old code
           // is 7, previous gives 3 and next gives 9.
           recruitJobQuestions = _context.RecruitJobQuestions.Where (p=> p.RecruitJobQuestionCode < oldrecruitJobQuestionCode).AsQueryable().OrderByDescending(p => p.RecruitJobQuestionCode);

        }
        else
        {
            recruitJobQuestions = _context.RecruitJobQuestions.Where(p => p.RecruitJobQuestionCode > oldrecruitJobQuestionCode).AsQueryable().OrderBy(p => p.RecruitJobQuestionCode);

        }
        // The job filter is added after ordering but still runs in SQL. If there is no neighbour
        // within the job, for example at the first or last question, the result is null.
        return recruitJobQuestions
            .Where(p => p.RecruitJobCode == recruitJobCode)
            .Include(p => p.QuestionTemplateNavigation)
            .ThenInclude(p => p.QuestionTypeNavigation)
            .Include(p => p.QuestionTemplateNavigation.MultiChoiceAnswers)
            .FirstOrDefault();
    }

    public PagingResult<RecruitJobQuestion> GetAllPaged(RecruitJobQuestionSearch search)
    {
        // WhereIf adds the type filter only when a type code is given. The job filter always
        // applies before paging.
        return _context.RecruitJobQuestions.AsNoTracking()
           .Include(p => p.QuestionTemplateNavigation)
            .ThenInclude(p => p.QuestionTypeNavigation)
            .AsQueryable()
            .WhereIf(search.QuestionTypeCode != null, p => p.QuestionTemplateNavigation.QuestionTypeCode == search.QuestionTypeCode)
            .Where(p => p.RecruitJobCode == search.RecruitJobCode)
            .ToPagingResult(search.PagingRequest);

    }

    public bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode)
    {
        // Checks only the answer table that matches the type. Any code outside the five handled
        // types returns false without querying.
        switch (questionTypeCode)
        {
            case (int)QuestionTypes.ClosedQuestion:
                return _context.RecruitClosedAnswers.Any(x => x.RecruitJobQuestionCode == recruitJobQuestionCode);
            case (int)QuestionTypes.NumRangeQuestion:
                return _context.RecruitNumRangeAnswers.Any(x => x.RecruitJobQuestionCode == recruitJobQuestionCode);
            case (int)QuestionTypes.DateRangeQuestion:
                return _context.RecruitDateRangeAnswers.Any(x => x.RecruitJobQuestionCode == recruitJobQuestionCode);
            case (int)QuestionTypes.MultiChoiceQuestion:
                return _context.RecruitMultiChoiceAnswers.Any(x => x.RecruitJobQuestionCode == recruitJobQuestionCode);
            case (int)QuestionTypes.RatingQuestion:
                return _context.RecruitRatingAnswers.Any(x => x.RecruitJobQuestionCode == recruitJobQuestionCode);
            default:
                return false;
        };
    }

    public RecruitJobQuestion? GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        // Both codes must match, so a question whose template differs gives null. Only the
        // multi-choice answers are loaded, together with the template's positions. The four
        // methods below follow the same pattern for the other answer kinds.
        return _context.RecruitJobQuestions
            .AsNoTracking()
            .Include(x => x.RecruitMultiChoiceAnswers)
            .Include(x => x.QuestionTemplateNavigation)
            .ThenInclude(x => x.QuestionTemplatePositions)
            .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
            .Where(p => p.QuestionTemplateCode == questionTemplateCode).SingleOrDefault();
    }

    public RecruitJobQuestion? GetRecruitRatingAnswerQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        return _context.RecruitJobQuestions
             .AsNoTracking()
             .Include(x => x.RecruitRatingAnswers)
             .Include(x => x.QuestionTemplateNavigation)
             .ThenInclude(x => x.QuestionTemplatePositions)
             .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
             .Where(p => p.QuestionTemplateCode == questionTemplateCode).SingleOrDefault();
    }

    public RecruitJobQuestion? GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        return _context.RecruitJobQuestions
            .AsNoTracking()
            .Include(x => x.RecruitDateRangeAnswers)
            .Include(x => x.QuestionTemplateNavigation)
            .ThenInclude(x => x.QuestionTemplatePositions)
            .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
            .Where(p => p.QuestionTemplateCode == questionTemplateCode).SingleOrDefault();
    }

    public RecruitJobQuestion? GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        return _context.RecruitJobQuestions
            .AsNoTracking()
            .Include(x => x.RecruitNumRangeAnswers)
            .Include(x => x.QuestionTemplateNavigation)
            .ThenInclude(x => x.QuestionTemplatePositions)
            .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
            .Where(p => p.QuestionTemplateCode == questionTemplateCode).SingleOrDefault();
    }

    public RecruitJobQuestion? GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        return _context.RecruitJobQuestions
            .AsNoTracking()
            .Include(x => x.RecruitClosedAnswers)
            .Include(x => x.QuestionTemplateNavigation)
            .ThenInclude(x => x.QuestionTemplatePositions)
            .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
            .Where(p => p.QuestionTemplateCode == questionTemplateCode).SingleOrDefault();
    }

    public void UpdateQuestionAnswer(RecruitJobQuestion model)
    {
        // A tracking load of the question with all answer collections. The template lookup uses
        // the model's template code, not the stored one, to decide which answer kind to replace.
        var questionEntity = _context.RecruitJobQuestions.Include(x => x.RecruitClosedAnswers).Include(x => x.RecruitDateRangeAnswers).Include(x => x.RecruitMultiChoiceAnswers).Include(x => x.RecruitNumRangeAnswers).Include(x => x.RecruitRatingAnswers).FirstOrDefault(p => p.RecruitJobQuestionCode == model.RecruitJobQuestionCode);
        var questionTemplate = _context.Rec_QuestionTemplates.Where(p => p.QuestionTemplateCode == model.QuestionTemplateCode).SingleOrDefault();
        // Only these four scalar fields are copied from the model. Other fields of the stored
        // question are left unchanged.
        questionEntity.QuestionGrade = model.QuestionGrade;
        questionEntity.QuestionKind = model.QuestionKind;
        questionEntity.IsAnswerChanged = model.IsAnswerChanged;
        questionEntity.IsMandatoryQuestion = model.IsMandatoryQuestion;
        _context.RecruitJobQuestions.Attach(questionEntity);
        
        // Answers are replaced as a whole: the old rows of the matching kind are deleted and the
        // model's rows are added. For example, with a rating template only rating answers change
        // and the other four collections are left as they are.
        if (questionTemplate.QuestionTypeCode == (int)QuestionTypes.ClosedQuestion)
        {
            _context.RecruitClosedAnswers.RemoveRange(questionEntity.RecruitClosedAnswers);
            _context.RecruitClosedAnswers.AddRange(model.RecruitClosedAnswers);


        }
        else if (questionTemplate.QuestionTypeCode == (int)QuestionTypes.NumRangeQuestion)
        {
            _context.RecruitNumRangeAnswers.RemoveRange(questionEntity.RecruitNumRangeAnswers);
            _context.RecruitNumRangeAnswers.AddRange(model.RecruitNumRangeAnswers);


        }
        else if (questionTemplate.QuestionTypeCode == (int)QuestionTypes.DateRangeQuestion)
        {
            _context.RecruitDateRangeAnswers.RemoveRange(questionEntity.RecruitDateRangeAnswers);
            _context.RecruitDateRangeAnswers.AddRange(model.RecruitDateRangeAnswers);


        }
        else if (questionTemplate.QuestionTypeCode == (int)QuestionTypes.MultiChoiceQuestion)
        {

            _context.RecruitMultiChoiceAnswers.RemoveRange(questionEntity.RecruitMultiChoiceAnswers);
            _context.RecruitMultiChoiceAnswers.AddRange(model.RecruitMultiChoiceAnswers);


        }
        else if (questionTemplate.QuestionTypeCode == (int)QuestionTypes.RatingQuestion)
        {
            _context.RecruitRatingAnswers.RemoveRange(questionEntity.RecruitRatingAnswers);
            _context.RecruitRatingAnswers.AddRange(model.RecruitRatingAnswers);


        }
        // Makes the change tracker record the scalar assignments and collection edits now, so a
        // later SaveChanges sees them.
        _context.ChangeTracker.DetectChanges();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // The finalizer path, where disposing is false, does nothing, because the context is a
        // managed object.
        if (disposing == false)
        {
            return;
        }

        if (_context == null)
        {
            return;
        }

        _context.Dispose();
        // Setting the field to null makes a second Dispose call return early instead of disposing
        // twice.
        _context = null;
    }

    public void Edit(RecruitJobQuestion entity)
    {
        // A tracking load. SetValues copies the matching scalar properties of the given entity
        // onto it and marks only the values that differ as Modified, without touching navigations.
        var dbEntity = _context.RecruitJobQuestions
            .SingleOrDefault(c => c.RecruitJobQuestionCode == entity.RecruitJobQuestionCode);

        _context.Entry(dbEntity!).CurrentValues.SetValues(entity);
    }


    public IQueryable<RecruitJobQuestion> GetLstRecruitJobQuestion(int recruitJobCode)
    {
        // Returned as a deferred query, so the caller can add more filters or paging before it
        // runs. The split query keeps the template's multi-choice and rating collections in
        // separate SQL statements.
        return _context.RecruitJobQuestions
            .AsNoTracking()
            .Include(p => p.QuestionTemplateNavigation)
            .ThenInclude(p => p.QuestionTypeNavigation)
            .Include(p => p.QuestionTemplateNavigation.MultiChoiceAnswers)
            .Include(p => p.QuestionTemplateNavigation.RatingAnswers)
            .AsSplitQuery()
            .Where(p => p.RecruitJobCode == recruitJobCode);

    }

    public int? GetMaxTotalGrade(int recruitJobCode)
    {
        // Adds up the job's question grades. Null grades are skipped, so grades 5, null and 10
        // give 15.
        return _context.RecruitJobQuestions.AsNoTracking()
            .Where(p => p.RecruitJobCode == recruitJobCode).Select(p => p.QuestionGrade).Sum();
    }

    public bool IsRecruitJobHaveQuestions(int recruitJobCode)
    {
       // Stops at the first matching row instead of counting all of them.
       return _context.RecruitJobQuestions.Any(x => x.RecruitJobCode == recruitJobCode);
    }

    /// <summary>
    /// Active templates of the given type (any type when null) that the job does not hold yet.
    /// </summary>
    public IEnumerable<QuestionTemplate> GetQuestionTemplateForRecruitJob(int? questionTypeCode, int recruitJobCode)
    {
        // The exclusion becomes a correlated subquery. A template is dropped as soon as any
        // question of this job refers to it.
        return _context.Rec_QuestionTemplates.AsNoTracking().Include(p => p.QuestionTypeNavigation)
            .Where(p => p.IsActive && (questionTypeCode == null || p.QuestionTypeCode == questionTypeCode))
            .Where(p => !p.RecruitJobQuestions.Any(x => x.RecruitJobCode == recruitJobCode)).ToList();
    }
}
