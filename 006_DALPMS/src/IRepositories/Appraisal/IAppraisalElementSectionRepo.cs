/*
 * Read-only contract for appraisal element sections, extending only IDisposable and not
 * IDomainRepository.
 */
namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalElementSectionRepo<AppraisalElementSection> : IDisposable
{
    
    public IQueryable<AppraisalElementSection> GetAll();
    public AppraisalElementSection GetById(int id);

}
