/*
 * Declares access to employee registrations in course plans: batch add, lookup per plan or per
 * plan and employee, a status-filtered count, and creating attendance and degree lines. The type
 * parameter is closed with Entities.CoursePlanRegistration in IUnitOfWork.
 */
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
namespace DAL.Training.IRepositories;
public interface ICoursePlanRegistrationRepo<CoursePlanRegistration> : IDisposable, IDomainRepository<CoursePlanRegistration>
{
    IEnumerable<CoursePlanRegistration> GetAll();
    CoursePlanRegistration GetById(int id);
    void Add(List<CoursePlanRegistration> entities);
    /// <summary>
    /// Counts registrations for one plan in the given status; the registration code is a further
    /// argument to the count.
    /// </summary>
    public int GetCoursePlanRegistrationCount(int coursePlanCode, RegistrationStatus registrationStatus, int coursePlanRegistrationCode);
    /// <summary>
    /// The caller passes the CreateModify audit data, which this method needs to create the lines
    /// for one employee in one plan.
    /// </summary>
    void AddAttendenaceAndDegreesLines(int coursePlanCode, int employeeCode, CreateModify audit);
    CoursePlanRegistration GetCoursePlanRegistrationByEmployeeCode(int coursePlanCode, int employeeCode);
    IEnumerable<CoursePlanRegistration> GetByCoursePlan(int coursePlanCode);
}
