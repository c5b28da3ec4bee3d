/*
 * Provides read-only Entity Framework Core queries for a recruit employee's child records
 * (contacts, references, experience, education, skills, training and certificates), each filtered
 * by the employee's code. The repository holds one RecruitmentContext, and every query runs
 * against it. Most getters return a deferred, untracked IQueryable, so the caller must enumerate
 * it before this repository disposes the context. After disposal the context field is null, so the
 * instance cannot be reused.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
namespace DAL.Recruitment.Repositories;
public class RecruitEmployeeDataRepository : IRecruitEmployeeDataRepository
{
    private RecruitmentContext _context;
    public RecruitEmployeeDataRepository(RecruitmentContext context) => _context = context;
    /// <summary>
    /// Disposing the repository also disposes the injected context, so any other object sharing
    /// that context loses it too.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;

        // Makes a second Dispose call a no-op instead of disposing the context twice.
        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
    }

    public IQueryable<RecruitEmployeeContact> GetRecruitEmployeeContacts(int employeeCode)
    {
        // AsNoTracking means edits to the returned rows are not saved by this context; the
        // trailing AsQueryable leaves the query unchanged.
        return _context.RecruitEmployeeContacts.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode)
             .AsQueryable();
    }
    public IQueryable<RecruitEmployeeReference> GetRecruitEmployeeReferences(int employeeCode)
    {
        return _context.RecruitEmployeeReferences.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode)
             .AsQueryable();
    }
    public IQueryable<RecruitEmployeeExperiance> GetRecruitEmployeeExperiances(int employeeCode)
    {
        return _context.RecruitEmployeeExperiances.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode)
             .AsQueryable();
    }
    public IQueryable<RecruitEmployeeEducation> GetRecruitEmployeeEducations(int employeeCode)
    {
        return _context.RecruitEmployeeEducations.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode)
             .AsQueryable();
    }
    public IQueryable<RecruitEmployeeSkill> GetRecruitEmployeeSkills(int employeeCode)
    {
        return _context.RecruitEmployeeSkills.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode)
             .AsQueryable();
    }

    public IQueryable<RecruitEmployeeTraining> GetRecruitEmployeeTrainings(int employeeCode)
    {
        return _context.RecruitEmployeeTrainings.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode).AsQueryable();
    }
    public IQueryable<RecruitEmployeeCertificate> GetRecruitEmployeeCertificates(int employeeCode)
    {
        return _context.RecruitEmployeeCertificates.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode).AsQueryable();
    }

    /// <summary>
    /// Unlike the getters above, this runs the training query at once and returns a list, so the
    /// result stays usable after the context is disposed.
    /// </summary>
    public List<RecruitEmployeeTraining> GetRecruitEmployeeContactByemployeeCode(int employeeCode)
    {
        return _context.RecruitEmployeeTrainings.AsNoTracking().Where(p => p.RecruitEmployeeCode == employeeCode)
             .ToList();
    }
}
