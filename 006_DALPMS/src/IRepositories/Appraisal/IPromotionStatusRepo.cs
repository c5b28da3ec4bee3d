/*
 * Contract for promotion statuses, exposing a composable IQueryable listing and lookup by integer
 * id.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories.Appraisal;

public interface IPromotionStatusRepo<PromotionStatus> : IDisposable, IDomainRepository<PromotionStatus>
{
    IQueryable<PromotionStatus> GetAll();
    PromotionStatus GetById(int id);
}
