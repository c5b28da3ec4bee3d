/*
 * Declares reads and saves for department appraisal elements. The same
 * DepartmentAppraisalElementDto type serves as both the search argument and the save model. A
 * third query returns evaluation items for positions.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IDepartmentAppraisalElementAppService : ILogData
{
    IList<DepartmentAppraisalElementDetailDto> GetDepartmentAppraisalElements(DepartmentAppraisalElementDto search);
    int SaveDepartmentAppraisalElements(DepartmentAppraisalElementDto model);
    IList<EmployeeEvaluationItemDto> GetPositionsAppraisalElements(PositionsAppraisalElementSrch search);
}
