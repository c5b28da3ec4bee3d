/*
 * Declares the data-access contract for recruitment candidates on top of the shared
 * IDomainRepository base. Some methods return the type argument; others work with concrete entity
 * types such as undeclared-position and experience records.
 */
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    /// <summary>
    /// The type parameter has the same name as the imported entity class. Inside this interface,
    /// RecruitEmployee therefore means whatever type argument the implementer supplies, not that
    /// class.
    /// </summary>
    public interface IRecruitEmployeeRepository<RecruitEmployee> : IDomainRepository<RecruitEmployee>
    {
        RecruitEmployee GetCandidateDetials(int id);
        RecruitEmployee GetById(int recruitEmployeeCode);
        IQueryable<RecruitEmployee> GetAllQueryable();
        string GetCandidateName(int id);
        RecruitEmployee GetCandidateByForeignerUserCode(int id);
        RecruitEmployee GetCandidateNameAndEmail(int foreignerUserCode);
        IQueryable<RecruitEmployeeExperiance> GetRecruitEmployeeExperiances();
        IQueryable<RecruitEmployee> CandidatesUndeclaredPosition(string positionCode);
        IQueryable<RecruitEmployeeUndeclaredPosition> GetAllRecruitEmployeeUndeclaredPosition(int recruitEmployeeCode);
        RecruitEmployeeUndeclaredPosition GetUndeclaredPositionByEmployeeCode(int recruitEmployeeCode, string positionCode);
        void EditRecruitEmployeeUndeclaredPosition(RecruitEmployeeUndeclaredPosition entity);
        List<string> GetPositionsFromUndeclaredPositions();
    }
}
