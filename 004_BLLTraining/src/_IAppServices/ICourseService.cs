/*
 * Declares reading, searching, saving and removing of courses, with logging members from ILogData.
 */
using DAL.Training.Model;
using Models.Training;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices
{
    public interface ICourseService : ILogData
    {
        CourseDto GetById(int id, int clientCode, int branchId);
        IList<CourseGridDto> GetAll();
        PagingResult<CourseGridDto> GetAllSearch(SearchCourseDto search);
        /// <summary>
        /// Takes a nullable category code and returns full CourseDto items rather than grid rows.
        /// </summary>
        IList<CourseDto> GetList(int? courseCategoryCode);
        IList<CourseListDto> GetAllForList();
        int Save(CourseDto model, int id = 0);
        int Remove(int id);
    }
}
