/*
 * Read-only contract for appraisal element levels; unlike most repositories here it does not
 * extend IDomainRepository.
 */
namespace DAL.PMS.IRepositories.Appraisal;

public interface IAppraisalElementLevelRepo<AppraisalElementLevel> : IDisposable
{
    public IQueryable<AppraisalElementLevel> GetAll();
    public AppraisalElementLevel GetById(int id);
}
