/*
 * Reads personal interview stages and their evaluation parameters from a RecruitmentContext. The
 * list methods use no-tracking queries, while GetById returns a tracked entity. Dispose disposes
 * the same context the owning unit of work holds.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.Repositories;

public class PersonalInterviewStageRepository(RecruitmentContext context) : IPersonalInterviewStageRepository<PersonalInterviewStages>
{
    private RecruitmentContext _context = context;

    /// <summary>
    /// The null check and reset make a repeated Dispose do nothing. The context is the instance
    /// passed in by UnitOfWork, so disposing here also ends the unit's context.
    /// </summary>
    public void Dispose()
    {
        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
        GC.SuppressFinalize(this);
    }

    public IEnumerable<PersonalInterviewStages> GetAll()
    {
        return _context.Rec_PersonalInterviewStages.AsNoTracking().ToList();
    }

    public IQueryable<PersonalInterviewStages> GetAllQueryable()
    {
        return _context.Rec_PersonalInterviewStages.AsNoTracking();
    }

    public string GetPersonalInterviewStageName(int personalInterviewStageCode)
    {
        // Returns null when no stage has the code. Arabic_Name is chosen when
        // HeaderDataProperties.IsSecondLang is true, Name otherwise.
        return _context.Rec_PersonalInterviewStages.Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode)
            .Select(p => HeaderDataProperties.IsSecondLang ? p.Arabic_Name : p.Name).FirstOrDefault();
    }

    public PersonalInterviewStages GetById(int PersonalInterviewStageCode)
    {
        // Unlike the other reads this query is tracked, so changes to the returned entity are
        // saved by a later commit on the same context.
        return _context.Rec_PersonalInterviewStages.FirstOrDefault(p => p.PersonalInterviewStageCode == PersonalInterviewStageCode);
    }

    public IQueryable<EvaluationInterviewStage> GetEvaluationInterviewStage(int? parameterTypeCode, int personalInterviewStageCode)
    {
        // A null parameterTypeCode skips the parameter-type filter. The query is returned
        // unexecuted for the caller to compose further.
        return _context.EvaluationInterviewStages.AsNoTracking()
            .Where(p => parameterTypeCode == null || p.EvaluationParameterNavigation.ParameterTypeCode == parameterTypeCode)
            .Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode);
    }
}
