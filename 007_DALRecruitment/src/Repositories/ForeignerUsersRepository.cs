/*
 * Reads and stages changes to ForeignerUser rows in the RecruitmentContext given to the
 * constructor. Add, Edit and ForgotPassword only record changes in the change tracker, so nothing
 * reaches the database until the caller saves; UpdateStateApproveTermsAndConditions is the one
 * method that saves by itself. GetAllQueryable and GetEmailForeignerUser read untracked, so edits
 * to their results are never written.
 */
using Microsoft.EntityFrameworkCore;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.ApplicationContext;

namespace DAL.Recruitment.Repositories;

internal class ForeignerUsersRepository : IForeignerUsersRepository<ForeignerUser>
{
    private RecruitmentContext _context;
    public ForeignerUsersRepository(RecruitmentContext context)
    {
        _context = context;
    }
    public void Add(ForeignerUser entity)
    {
        _context.Set<ForeignerUser>().Add(entity);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposing the repository disposes the injected context for every other holder of that
    /// instance too; nulling the field makes later calls return early.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing) return;
        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
    }

    public void Edit(ForeignerUser entity)
    {
        // Find returns the instance this context already tracks, or loads it; SetValues then
        // copies the incoming scalar values onto it and marks only the differing properties
        // modified.
        ForeignerUser p = this.GetById(entity.ForeignerUserCode);
        _context.Entry(p).CurrentValues.SetValues(entity);
    }

    public List<ForeignerUser> GetAll()
    {
        return _context.ForeignerUsers.ToList();
    }

    public IQueryable<ForeignerUser> GetAllQueryable()
    {
        return _context.ForeignerUsers.AsNoTracking().AsQueryable();
    }

    public ForeignerUser GetById(int id)
    {
        return _context.ForeignerUsers.Find(id);
    }

    public ForeignerUser GetForeignerById(int id)
    {
        return _context.ForeignerUsers.Find(id);
        
    }

    public List<ForeignerUser> GetForeignerUserAndDetailsById(int id)
    {
        return _context.ForeignerUsers.Include(p => p.RecruitEmployees).Where(p => p.ForeignerUserCode == id).ToList();
    }

    public bool ForgotPassword(int foreignerUserCode, string passwordHashed)
    {
        var user = _context.ForeignerUsers.Find(foreignerUserCode);
        if (user == null)
        {
            return false;
        }
        user.Password = passwordHashed;
        // Flagging Password explicitly makes the save write it even when the new hash equals the
        // stored one.
        _context.Entry(user).Property(p => p.Password).IsModified = true;

        return true;
    }

    public void UpdateStateApproveTermsAndConditions()
    {
        // Every row is loaded and tracked, and the flag is set in memory before the next line
        // writes them all.
        _context.ForeignerUsers.ForEachAsync(user => user.ApproveTermsAndConditions = true).GetAwaiter().GetResult();

         _context.SaveChanges();   
    }

    public List<ForeignerUser> GetByForeignerUserCodeList(List<int> lstForeignerUser)
    {
        return _context.ForeignerUsers.Where(p => lstForeignerUser.Contains(p.ForeignerUserCode)).ToList();
    }

    public List<ForeignerUser> GetEmailForeignerUser(List<int> lstForeignerUser)
    {
        return _context.ForeignerUsers.AsNoTracking().Where(p => lstForeignerUser.Contains(p.ForeignerUserCode) && !string.IsNullOrEmpty(p.Email)).ToList();
    }
}
