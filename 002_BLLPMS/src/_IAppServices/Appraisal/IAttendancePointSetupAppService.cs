/*
 * Declares attendance point setup: paged search, lookup by id, save with an optional id, remove,
 * an unpaged list of setups, and a separate list of point penalties.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IAttendancePointSetupAppService : ILogData
{
    PagingResult<AttendancePointSetupDto> GetAll(QuickSearchDto search);
    AttendancePointSetupDto GetById(int id);
    List<AttendancePointPenaltyDto> GetPointPenalties();
    int Save(AttendancePointSetupDto model, int id = 0);
    int Remove(int id);
    IList<AttendancePointSetupDto> GetAttendancePoint();
}
