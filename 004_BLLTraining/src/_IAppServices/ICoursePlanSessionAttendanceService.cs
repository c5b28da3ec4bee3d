/*
 * Declares reading, searching, saving and removing of course plan session attendance records.
 */
using DAL.Training.Model;
using Models.Training;
using SharedKernel.Global.Log;

namespace BLL.Training._IAppServices
{
    public interface ICoursePlanSessionAttendanceService : ILogData
    {
        CoursePlanSessionAttendanceDto GetById(int id);
        IList<CoursePlanSessionAttendanceDto> GetAll();
        List<CoursePlanSessionAttendanceDto> GetAllSearch(SearchCoursePlanSessionAttendanceDto search);
        IList<CoursePlanSessionAttendanceDto> GetList();
        /// <summary>
        /// Save takes a whole list of attendance records in one call.
        /// </summary>
        int Save(List<CoursePlanSessionAttendanceDto> model);
        int Remove(int id);
    }
}
