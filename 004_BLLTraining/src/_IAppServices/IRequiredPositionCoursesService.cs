/*
 * Declares queries for the courses required by positions and for employee data tied to one course
 * code.
 */
using Models.Training;
using SharedKernel.Global.Log;

namespace BLL.Training._IAppServices
{
    public interface IRequiredPositionCoursesService : ILogData
    {
        List<PositionCourseRequestsDto> GetRequiredPositionCourses(RequiredPositionCoursesSearch search);
        RequiredPositionCourseItemDto GetEmployeeDataByCourseCode(int actionBy, int courseCode);
    }
}
