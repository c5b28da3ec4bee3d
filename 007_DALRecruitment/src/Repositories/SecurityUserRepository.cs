/*
 * Queries security users for the recruitment module and marks an edited user for update on the
 * injected context, which is disposed along with the repository. Every read except GetAllQueryable
 * is untracked. A user taken from GetById therefore has to pass through Edit, which attaches it,
 * before its changes can be saved.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;


namespace DAL.Recruitment.Repositories;

public class SecurityUserRepository : ISecurityUserRepository<SecurityUser>
{
    #region IDisposable Implementation

    private RecruitmentContext _context;

    public SecurityUserRepository(RecruitmentContext context)
    {
        _context = context;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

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

    public IQueryable<SecurityUser> GetAllQueryable()
    {
        var pros = _context.SecurityUser.AsQueryable();
        return pros;
    }

    public SecurityUser GetById(int userCode)
    {
        var prop = _context.SecurityUser.AsNoTracking().Where(s => s.SecurityUserCode == userCode)
            .FirstOrDefault();
        return prop;
    }

    public void Edit(SecurityUser entity)
    {
        // Setting the state to Modified attaches a detached entity and flags every property for
        // update. It throws if another instance with the same key is already tracked.
        _context.Entry(entity).State = EntityState.Modified;
    }

    public List<SecurityUser> GetUsersForRecruitMent()
    {
        var users = _context.SecurityUser.AsNoTracking().Where(p => p.IsActive).Where(p => p.RecruitResponsibleInterview).ToList();
        return users;
    }

    public List<SecurityUser> GetUsersByIds(List<int> ids)
    {
        return _context.SecurityUser.AsNoTracking().Where(p => ids.Contains(p.SecurityUserCode)).ToList();
    }

    public List<SecurityUser> GetUsersByGeneralType(byte generalTypeCode)
    {
        // The query filters through the link table and projects to each link's user, so the result
        // holds one entry per matching link row and includes active users only.
        return _context.SecUserGeneralType.AsNoTracking().Where(p => p.GeneralTypeCode == generalTypeCode && p.SecurityUser.IsActive)
            .Select(p => p.SecurityUser).ToList();
    }
}
