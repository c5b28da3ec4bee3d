/*
 * Stores and updates the recruitment terms and conditions and resets every foreign user's
 * acceptance of them. All of these are staged changes on the injected context, which is disposed
 * along with the repository.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories;

public class TermAndConditionRepository(RecruitmentContext context) : ITermAndConditionRepository<TermAndCondition>
{
    #region IDisposable Implementation

    private RecruitmentContext _context = context;

    #endregion

    public void Add(TermAndCondition entity)
    {
        _context.TermsAndConditions.Add(entity);
    }

    /// <summary>
    /// There is no ordering, so when several recruitment rows exist the database decides which
    /// comes first. The result is null when none exist.
    /// </summary>
    public TermAndCondition GetAllQueryab() => _context.TermsAndConditions.Where(p => p.IsRecruitment).FirstOrDefault();

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void Edit(TermAndCondition entity)
    {
        // Single throws unless exactly one row has this id.
        var entryExists = _context.TermsAndConditions.Single(c => c.TermsAndConditionsId == entity.TermsAndConditionsId);

        // Copying the stored creation fields onto the incoming entity keeps SetValues from
        // overwriting them. SetValues then copies the scalar values onto the tracked row and marks
        // only those that changed.
        entity.CreationDate = entryExists.CreationDate;
        entity.CreatedBy = entryExists.CreatedBy;

        _context.Entry(entryExists).CurrentValues.SetValues(entity);
    }

    public void Remove(TermAndCondition entity)
    {
        throw new NotImplementedException();
    }

    #region IDisposable Implementation

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        if (_context == null)
        {
            return;
        }

        _context.Dispose();
        _context = null;
    }

    #endregion


    public void SetAllApproveTermsAndConditionsToFalse()
    {
        // Every foreign user is loaded tracked, so the cleared flags are saved with the context.
        var users = _context.ForeignerUsers.ToList();
        users.ForEach(user =>
        {
            user.ApproveTermsAndConditions = false;
        });
    }
}
