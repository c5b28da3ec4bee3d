/*
 * Declares adding a record, a parameterless bulk reset, and GetAllQueryab, which returns a single
 * TermAndCondition rather than a query.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    public interface ITermAndConditionRepository<TermAndCondition> : IDomainRepository<TermAndCondition>
    {
        void Add(TermAndCondition entity);
        void SetAllApproveTermsAndConditionsToFalse();
        TermAndCondition GetAllQueryab();
    }
}
