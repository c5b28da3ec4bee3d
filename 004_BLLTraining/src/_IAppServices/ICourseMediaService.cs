/*
 * Contract for course media records with log data. Fetching by id and saving are asynchronous, and
 * fetching by id also takes client and branch codes.
 */
using Models.Training;
using DAL.Training.Model;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;
using System.Threading.Tasks;

namespace BLL.Training._IAppServices;

public interface ICourseMediaService : ILogData
{

    Task<CourseMediaDto> GetById(int id,int clientCode, int branchId);
    IList<CourseMediaDto> GetAll();
    PagingResult<CourseMediaDto> GetAllSearch(SearchCourseMediaDto search);
    IList<CourseMediaDto> GetList();
    Task<int> SaveAsync(CourseMediaDto model, int id = 0);
    int Remove(int id);
}
