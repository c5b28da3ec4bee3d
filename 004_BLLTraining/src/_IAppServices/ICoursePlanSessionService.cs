/*
 * Declares reading, searching, saving and removing of course plan sessions, with logging members
 * from ILogData.
 */
using DAL.Training.Model;
using Models.Training;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices
{
    public interface ICoursePlanSessionService : ILogData
    {
        CoursePlanSessionDto GetById(int id);
        IList<CoursePlanSessionDto> GetAll();
        /// <summary>
        /// Returns a paged result rather than a plain list.
        /// </summary>
        PagingResult<CoursePlanSessionDto> GetAllSearch(SearchCoursePlanSessionDto search);
        IList<CoursePlanSessionDto> GetList();
        int Save(CoursePlanSessionDto model, int id = 0);
        int Remove(int id);
    }
}
