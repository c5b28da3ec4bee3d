using SharedKernel.Global;
using BLL.Training._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Training;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Log;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

using System.Net;

namespace API.AdditionalHR.Controllers.Training;

/// <summary>
/// کنترلر حضور برنامه اموزشی
/// </summary>
public class CoursePlanSessionAttendanceController : DALTATOControllerBaseController
{
    /// <summary>
    /// Write actions set LogData on this service before calling it. None of them set mail settings,
    /// so attendance changes send no e-mail from here.
    /// </summary>
    private readonly ICoursePlanSessionAttendanceService _appService;

    /// <summary>
    /// سازنده کنترلر حضور برنامه اموزشی
    /// </summary>
    /// <param name="appService">سرویس حضور برنامه اموزشی</param>
    /// <param name="configuration">کانفیگ تنظیمات</param>
    /// <param name="integrationManager">یوزر منیجر برای مدیریت اینتگریشن</param>
    public CoursePlanSessionAttendanceController(
        ICoursePlanSessionAttendanceService appService,
        IConfiguration configuration,
        IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager) => _appService = appService;


    /// <summary>
    /// تبدیل  لیست حضور برنامه اموزشی به یک وب فرمت
    /// </summary>
    /// <returns>سرویس حضور برنامه اموزشی</returns>
    [DALTATOPermissionAction(24043)]
    [HttpGet]

    public async Task<IActionResult> GetCoursePlanSessionAttendances()
    {
        try
        {
            // Returns all attendance records, without paging. The search endpoint is the paged
            // alternative.
            var list = _appService.GetAll();
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// بازیابی لیست حضور برنامه اموزشی در حالت آلیاس به همراه اطلاعات پایه
    /// </summary>
    /// <returns>سرویس حضور برنامه اموزشی</returns>
    [HttpGet]
    [Route("GetList")]
    public async Task<IActionResult> GetList()
    {
        try
        {
            // Unlike GetCoursePlanSessionAttendances, this action has no permission attribute.
            var list = _appService.GetList();
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// بازیابی حضور برنامه اموزشی طبق آیدی آن رکورد
    /// </summary>
    /// <param name="id">آیدی حضور برنامه اموزشی</param>
    /// <returns>حضور برنامه اموزشی</returns>
    [DALTATOPermissionAction(24043)]
    [HttpGet("{id}")]
    public async Task<IActionResult> Get(int id)
    {
        try
        {
            var res = _appService.GetById(id);
            return GetOk(res);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// ویرایش حضور برنامه اموزشی
    /// </summary>
    /// <param name="id">آیدی حضور برنامه اموزشی</param>
    /// <param name="value">اطلاعات حضور برنامه اموزشی</param>
    [DALTATOPermissionAction(24045, 24047)]
    [HttpPut("{id}")]
    public async Task<IActionResult> Put(int id, CoursePlanSessionAttendanceDto value)
    {
        // Edit audit is stamped from the current request, replacing any audit values sent by the
        // client.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

        try
        {
            // The one attendance is saved as the batch POST saves its list.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Save([value]);
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// ثبت حضور برنامه اموزشی
    /// </summary>
    /// <param name="value">اطلاعات حضور برنامه اموزشی</param>
    [DALTATOPermissionAction(24044, 24047)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] List<CoursePlanSessionAttendanceDto> value)
    {
        // Attendance is posted as a batch. Every item gets the same edit-style audit, with one
        // user and date, even when the records are new. An empty list reaches Save with nothing
        // stamped.
        value.ForEach(v => v.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties));

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The whole list goes to the service in a single call, and the same list instances are
            // returned.
            _appService.Save(value);
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// حذف حضور برنامه اموزشی
    /// </summary>
    /// <param name="id">آیدی حضور برنامه اموزشی</param>
    [DALTATOPermissionAction(24046)]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            // LogData is set before Remove so the delete is audited under this caller.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Remove(id);
            // The body is the HttpStatusCode.OK value itself.
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// This is a POST so the search criteria and paging can travel in the body.
    /// </summary>
    [DALTATOPermissionAction(24043)]
    [HttpPost]
    [Route("GetCoursePlanSessionAttendancesSearch")]
    public async Task<IActionResult> GetCoursePlanSessionAttendancesSearch(DAL.Training.Model.SearchCoursePlanSessionAttendanceDto search)
    {
        try
        {
            var list = _appService.GetAllSearch(search);
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
