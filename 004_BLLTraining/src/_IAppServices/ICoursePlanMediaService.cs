/*
 * Contract for course plan media records. Fetching by id and saving are asynchronous, the paged
 * search returns grid rows, and fetching by id takes client and branch codes.
 */
using Models.Training;
using DAL.Training.Model;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;
using System.Threading.Tasks;

namespace BLL.Training._IAppServices;

public interface ICoursePlanMediaService : ILogData
{

    Task<CoursePlanMediaDto> GetById(int id, int clientCode, int branchId);
    IList<CoursePlanMediaDto> GetAll();
    PagingResult<CoursePlanMediaGridDto> GetAllSearch(SearchCoursePlanMediaDto search);
    IList<CoursePlanMediaDto> GetList();
    Task<int> SaveAsync(CoursePlanMediaDto model, int id = 0);
    int Remove(int id);
}
