/*
 * Reads and stages changes for RecruitEmployee rows and their undeclared-position links through
 * one RecruitmentContext. Add, Edit, Remove and EditRecruitEmployeeUndeclaredPosition only mark
 * entities on the context. None of them calls SaveChanges, so changes reach the database only when
 * the context is saved elsewhere. GetById, GetCandidateDetials and GetCandidateName read untracked
 * data, while the other reads return tracked entities that the same context can later save.
 * Disposing the repository disposes the shared context and clears the field.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Recruitment;
namespace DAL.Recruitment.Repositories;
public class RecruitEmployeeRepository : IRecruitEmployeeRepository<RecruitEmployee>
{
    private RecruitmentContext _context;
    public RecruitEmployeeRepository(RecruitmentContext context) => _context = context;

    /// <summary>
    /// Marks the entity as Added; it is inserted when the context is next saved.
    /// </summary>
    public void Add(RecruitEmployee entity)
        => _context.Set<RecruitEmployee>().Add(entity);

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;

        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
    }
    /// <summary>
    /// Precondition: a row with the same RecruitEmployeeCode must exist. SetValues copies matching
    /// scalar values from the detached entity onto the tracked row, so only changed columns become
    /// modified; navigation properties are not copied.
    /// </summary>
    public void Edit(RecruitEmployee entity)
    {
        var oldEntity = _context.RecruitEmployees
                              .FirstOrDefault(x => x.RecruitEmployeeCode == entity.RecruitEmployeeCode);
        _context.Entry(oldEntity).CurrentValues.SetValues(entity);
    }
    public RecruitEmployee? GetById(int recruitEmployeeCode)
    {
        // AsSplitQuery issues a separate SQL query for each of the seven included navigations
        // instead of one wide join. The result is untracked, so editing it has no effect unless it
        // is passed to Edit.
        return _context.RecruitEmployees.AsNoTracking().AsSplitQuery()
                                       .Include(p => p.ForeignerUserNavigation)
                                       .Include(p => p.CountryNavigation)
                                       .Include(p => p.CityNavigation)
                                       .Include(p => p.NationalityNavigation)
                                       .Include(p => p.VisaStatusNavigation)
                                       .Include(p => p.MaritalStatuNavigation)
                                       .Include(p => p.MilitaryNavigation)
                                       .FirstOrDefault(p => p.RecruitEmployeeCode == recruitEmployeeCode);
    }
    /// <summary>
    /// Same includes as GetById, but the lookup is keyed by ForeignerUserCode, and the first match
    /// is taken if several rows share it.
    /// </summary>
    public RecruitEmployee? GetCandidateDetials(int id)
    {
        return _context.RecruitEmployees.AsNoTracking().AsSplitQuery()
                                               .Include(p => p.ForeignerUserNavigation)
                                               .Include(p => p.CountryNavigation)
                                               .Include(p => p.CityNavigation)
                                               .Include(p => p.NationalityNavigation)
                                               .Include(p => p.VisaStatusNavigation)
                                               .Include(p => p.MaritalStatuNavigation)
                                               .Include(p => p.MilitaryNavigation)
                                              .Where(p => p.ForeignerUserCode == id)
                                              .FirstOrDefault();
    }

    public RecruitEmployee? GetCandidateByForeignerUserCode(int id)
    {
        // Tracked, with no navigations loaded, so the caller can change the returned entity and
        // have the context save it.
        return _context.RecruitEmployees.Where(p => p.ForeignerUserCode == id).FirstOrDefault();
    }

    public string? GetCandidateName(int foreignerUserCode)
    {
        // HeaderDataProperties.IsSecondLang is read when the query runs and picks Arabic_Name or
        // Name. SingleOrDefault returns null when no candidate matches and throws when two or more
        // share the foreigner user code.
        return _context.RecruitEmployees
           .AsNoTracking()
           .Where(p => p.ForeignerUserCode == foreignerUserCode)
           .Select(p => HeaderDataProperties.IsSecondLang
            ? p.ForeignerUserNavigation!.Arabic_Name
            : p.ForeignerUserNavigation!.Name)
               .SingleOrDefault();
    }

    public RecruitEmployee? GetCandidateNameAndEmail(int foreignerUserCode)
    {
        // The projection builds a new RecruitEmployee in which only ForeignerUserNavigation is
        // set; all other properties keep their default values.
        return _context.RecruitEmployees
                                      .Where(p => p.ForeignerUserCode == foreignerUserCode)
                                      .Select(p => new RecruitEmployee
                                      {
                                          ForeignerUserNavigation = p.ForeignerUserNavigation,

                                      }).FirstOrDefault();
    }

    public IQueryable<RecruitEmployeeExperiance> GetRecruitEmployeeExperiances()
    {
        return _context.RecruitEmployeeExperiances.AsQueryable();
    }
    /// <summary>
    /// Marks the entity as Deleted; the row is removed only when the context is saved.
    /// </summary>
    public void Remove(RecruitEmployee entity)
        => _context.Set<RecruitEmployee>().Remove(entity);
    public IQueryable<RecruitEmployee> CandidatesUndeclaredPosition(string positionCode)
    {
        // A null or empty positionCode matches every employee with at least one undeclared
        // position. For example, "" returns all linked candidates, while "P1" returns only those
        // linked to P1.
        return _context.RecruitEmployees.Where(p => string.IsNullOrEmpty(positionCode)
                ? p.RecruitEmployeeUndeclaredPositions.Any() : p.RecruitEmployeeUndeclaredPositions.Any(x => x.PositionCode == positionCode));
    }

    public List<string> GetPositionsFromUndeclaredPositions()
    {
        // Distinct runs in SQL, so each position code appears once in the materialized list.
        return _context.RecruitEmployeeUndeclaredPositions
            .Select(x => x.PositionCode).Distinct().ToList();
    }

    public IQueryable<RecruitEmployeeUndeclaredPosition> GetAllRecruitEmployeeUndeclaredPosition(int recruitEmployeeCode)
    {
        return _context.RecruitEmployeeUndeclaredPositions.Where(p => p.RecruitEmployeeCode == recruitEmployeeCode);
    }

    public RecruitEmployeeUndeclaredPosition GetUndeclaredPositionByEmployeeCode(int recruitEmployeeCode, string positionCode)
    {
        // FirstOrDefault yields null when no row matches both the employee code and the position
        // code.
        return _context.RecruitEmployeeUndeclaredPositions
            .FirstOrDefault(p => p.RecruitEmployeeCode == recruitEmployeeCode && p.PositionCode == positionCode);
    }

    public void EditRecruitEmployeeUndeclaredPosition(RecruitEmployeeUndeclaredPosition entity)
    {
        // Find checks entities the context already tracks before querying by key; then SetValues
        // overwrites the tracked row's scalar values.
        var oldEntity = _context.RecruitEmployeeUndeclaredPositions.Find(entity.RecruitEmployeeUndeclaredPositionCode);
        _context.Entry(oldEntity).CurrentValues.SetValues(entity);
    }

    public IQueryable<RecruitEmployee> GetAllQueryable()
    {
        return _context.RecruitEmployees.AsQueryable();
    }
}
