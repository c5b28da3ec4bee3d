/*
 * Declares user lookups by id, by a list of ids, by a byte-sized general type code, and for
 * recruitment. SecurityUser here is only the type parameter.
 */
using System.Collections.Generic;
using System.Linq;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    public interface ISecurityUserRepository<SecurityUser> : IDomainRepository<SecurityUser>
    {
        List<SecurityUser> GetUsersByIds(List<int> ids);
        List<SecurityUser> GetUsersByGeneralType(byte generalTypeCode);
        IQueryable<SecurityUser> GetAllQueryable();
        SecurityUser GetById(int userCode);
        List<SecurityUser> GetUsersForRecruitMent();
    }
}
