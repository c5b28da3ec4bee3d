/*
 * Looks up required position courses as DTOs for a list of employees, optionally narrowed to one
 * course when courseCode is given.
 */
using SharedKernel.Global.Dto;

namespace DAL.Training.IRepositories;
public interface IRequiredPositionCoursesRepo : IDisposable
{
    List<RequiredPositionCoursesDto> GetTrainingCoursFormEmpolyeeRequests(List<int> emplpyeeCodeLst, int? courseCode);
    List<RequiredPositionCoursesDto> GetPositionCoursesByEmployees(List<int> employeeCodes, int Active, int? courseCode);
}
