/*
 * Declares supervisor privilege management: section lists overall, by id, and by id plus location;
 * employee lists by id; and one save that takes section and employee lists together.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IEmployeePrivilegeAppService : ILogData
{
    IList<SupervisorPrivilegeSectionDto> GetAll();
    IList<SupervisorPrivilegeSectionDto> GetAll(int id);
    IList<SupervisorPrivilegeSectionDto> GetAllByLocation(int id, byte locationCode);
    IList<SupervisorPrivilegeEmployeeDto> GetAllEmployee(int id);
    /// <summary>
    /// Both lists go in one call with a single byte locationCode, and the call returns an int.
    /// </summary>
    int SupervisorPrivilegeSections(List<SupervisorPrivilegeSectionDto> supervisorPrivilegeSections, byte locationCode,
                                    List<SupervisorPrivilegeEmployeeDto> supervisorPrivilegeEmployees);
    List<int> GetSupervisorPrivilegEmployeeLst(int id);
}
