/*
 * Contract for employee degrees in course plans. Searching returns a plain list rather than a
 * page, and Save has two forms: a whole list, or one record with an id.
 */
using Models.Training;
using DAL.Training.Model;
using SharedKernel.Global.Log;

namespace BLL.Training._IAppServices;

public interface ICoursePlanEmployeeDegreeService : ILogData
{
    CoursePlanEmployeeDegreeDto GetById(int id);
    IList<CoursePlanEmployeeDegreeDto> GetAll();
    IList<CoursePlanEmployeeDegreeDto> GetAllSearch(SearchCoursePlanEmployeeDegreeDto search);
    IList<CoursePlanEmployeeDegreeDto> GetList();
    int Save(List<CoursePlanEmployeeDegreeDto> model);
    int Save(CoursePlanEmployeeDegreeDto model, int id = 0);
    int Remove(int id);
}
