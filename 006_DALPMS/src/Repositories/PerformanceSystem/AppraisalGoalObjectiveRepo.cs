/*
 * Reads and changes appraisal goal objectives and their detail rows through an Entity Framework
 * Core PMSContext. Read methods use AsNoTracking, so the entities they return are detached. Update
 * methods load the tracked row, then either set fields on it or copy incoming values onto it. No
 * method calls SaveChanges, so every change stays pending in the shared context until a caller
 * saves it. Disposing the repository also disposes that context.
 */
#region

using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;

#endregion

namespace DAL.PMS.Repositories.PerformanceSystem;

public class AppraisalGoalObjectiveRepo : IAppraisalGoalObjectiveRepo<AppraisalGoalObjective>, IDisposable
{
    /// <summary>
    /// The injected context. Dispose sets it to null, so this repository cannot be used after
    /// disposal.
    /// </summary>
    private PMSContext _context;

    public AppraisalGoalObjectiveRepo(PMSContext context)
    {
        _context = context;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A second Dispose call finds _context null and returns, so disposing twice does nothing more.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing) return;
        // If disposing equals true, dispose all managed
        // and unmanaged resources.
        if (_context == null) return;
        _context.Dispose();
        _context = null!;
    }

    public void Add(AppraisalGoalObjective entity)
    {
        _context.AppraisalGoalObjectives.Add(entity);
    }

    public void UpdateAppraisalGoalObjectiveAudit(int appraisalGoalObjectiveCode, int modifiedBy,
        DateTime modificationDate)
    {
        // The code must match a row: if none does, entity is null and the following lines throw.
        AppraisalGoalObjective? entity =
            _context.AppraisalGoalObjectives.SingleOrDefault(c =>
                c.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode);
        // SingleOrDefault does not load Audit, so it is loaded explicitly before its fields are
        // set.
        _context.Entry(entity!).Reference(p => p.Audit).Load();
        entity!.Audit!.ModifiedBy = modifiedBy;
        entity.Audit.ModificationDate = modificationDate;
        _context.Entry(entity.Audit).CurrentValues.SetValues(entity.Audit);
    }

    public IQueryable<AppraisalGoalObjective> GetAllQueryable()
    {
        // The query is untracked and composable, so any filtering or paging the caller adds runs
        // in the database when the query is enumerated.
        return _context.AppraisalGoalObjectives.AsNoTracking().AsQueryable();
    }

    public AppraisalGoalObjective GetById(int appraisalGoalObjectiveCode)
    {
        // The null-forgiving operator hides a null result when no objective has this code.
        return _context.AppraisalGoalObjectives
            .AsNoTracking()
            .Include(p => p.AppraisalGoalSettingDetail)
            .Include(p => p.AppraisalGoalObjectiveDetails)
            .FirstOrDefault(x => x.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)!;
    }

    /// <summary>
    /// Runs the same query as GetById.
    /// </summary>
    public AppraisalGoalObjective GetDetails(int appraisalGoalObjectiveCode)
    {
        return _context.AppraisalGoalObjectives
            .AsNoTracking()
            .Include(p => p.AppraisalGoalSettingDetail)
            .Include(p => p.AppraisalGoalObjectiveDetails)
            .FirstOrDefault(x => x.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)!;
    }

    public AppraisalGoalObjective GetByIdWithoutRelation(int appraisalGoalObjectiveCode)
    {
        return _context.AppraisalGoalObjectives
            .AsNoTracking()
            .FirstOrDefault(x => x.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)!;
    }

    public void UpdateAppraisalGoalObjectiveIsSent(int appraisalGoalObjectiveCode, int responsibleKPIUserId)
    {
        var entity = _context.AppraisalGoalObjectives.SingleOrDefault(c =>
            c.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)!;
        entity.IsSent = true;
        entity.MangerUserCode = responsibleKPIUserId;
        // Setting the whole entry to Modified makes SaveChanges write every column, not just
        // IsSent and MangerUserCode.
        _context.Entry(entity).State = EntityState.Modified;
    }

    public int GetAppraisalGoalObjectiveCodeByDetaileCode(int appraisalGoalObjectiveDetailCode)
    {
        // Because the projection is an int, FirstOrDefault returns 0 when no detail row has this
        // code.
        return _context.AppraisalGoalObjectiveDetails
            .AsNoTracking()
            .Where(p => p.AppraisalGoalObjectiveDetailCode == appraisalGoalObjectiveDetailCode)
            .Select(p => p.AppraisalGoalObjectiveCode)
            .FirstOrDefault();
    }

    public void UpdateAppraisalGoalObjectiveMangerUserApproved(int appraisalGoalObjectiveCode,
        byte mangerUserApproved, DateTime approvedDate)
    {
        var entity = _context.AppraisalGoalObjectives.SingleOrDefault(c =>
            c.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)!;
        entity.MangerUserApproved = mangerUserApproved;
        entity.ApprovedDate = approvedDate;
        // Both the approval value and the date are written, together with all other columns,
        // because the whole entry is marked Modified.
        _context.Entry(entity).State = EntityState.Modified;
    }

    public void UpdateAppraisalGoalObjectiveNotSent(int appraisalGoalObjectiveCode)
    {
        var entity = _context.AppraisalGoalObjectives.SingleOrDefault(c =>
            c.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)!;
        entity.IsSent = false;
        _context.Entry(entity).State = EntityState.Modified;
    }

    #region

    public void UpdateForwardStatus(AppraisalGoalObjective entity)
    {
        var entityFromDb = _context.AppraisalGoalObjectives.SingleOrDefault(c =>
            c.AppraisalGoalObjectiveCode == entity.AppraisalGoalObjectiveCode);
        // SetValues copies every scalar property of the incoming entity onto the tracked row, not
        // only the forward fields.
        _context.Entry(entityFromDb!).CurrentValues.SetValues(entity);
    }


    public int? GetForwardUserId(int appraisalGoalObjectiveCode)
    {
        // Returns null both when the row has no forward user and when no row matches the code.
        return _context.AppraisalGoalObjectives
            .Where(c => c.AppraisalGoalObjectiveCode == appraisalGoalObjectiveCode)
            .Select(p => p.ForwardToUserId)
            .FirstOrDefault();
    }

    #endregion

    public void Edit(AppraisalGoalObjective entity)
    {
        var item = _context.AppraisalGoalObjectives.SingleOrDefault(c => c.AppraisalGoalObjectiveCode == entity.AppraisalGoalObjectiveCode);
        // Copies all scalar values from the detached entity onto the tracked row, so only
        // properties whose values differ are marked changed.
        _context.Entry(item!).CurrentValues.SetValues(entity);
    }

    public void Remove(AppraisalGoalObjective entity)
    {
        // Queues deletion of every detail row that references the objective, then deletion of the
        // objective itself. Find checks tracked entities before it queries the database.
        _context.AppraisalGoalObjectiveDetails.RemoveRange(_context.AppraisalGoalObjectiveDetails.Where(p => p.AppraisalGoalObjectiveCode == entity.AppraisalGoalObjectiveCode));
        _context.AppraisalGoalObjectives.Remove(_context.AppraisalGoalObjectives.Find(entity.AppraisalGoalObjectiveCode)!);
    }
}
