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
/// کنترلر جلسه برنامه اموزشی
/// </summary>
public class CoursePlanSessionController : DALTATOControllerBaseController
{
    /// <summary>
    /// Write actions set LogData on this service before calling Save or Remove. No mail settings
    /// are passed for sessions.
    /// </summary>
    private readonly ICoursePlanSessionService _appService;

    /// <summary>
    /// سازنده کنترلر جلسه برنامه اموزشی
    /// </summary>
    /// <param name="appService">سرویس جلسه برنامه اموزشی</param>
    /// <param name="configuration">کانفیگ تنظیمات</param>
    /// <param name="integrationManager">یوزر منیجر برای مدیریت اینتگریشن</param>
    public CoursePlanSessionController(
        ICoursePlanSessionService appService,
        IConfiguration configuration,
        IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager) => _appService = appService;


    /// <summary>
    /// تبدیل  لیست جلسه برنامه اموزشی به یک وب فرمت
    /// </summary>
    /// <returns>سرویس جلسه برنامه اموزشی</returns>
    [DALTATOPermissionAction(24061)]
    [HttpGet]

    public async Task<IActionResult> GetCoursePlanSessions()
    {
        try
        {
            // Returns all sessions, without paging.
            var list = _appService.GetAll();
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// بازیابی لیست جلسه برنامه اموزشی در حالت آلیاس به همراه اطلاعات پایه
    /// </summary>
    /// <returns>سرویس جلسه برنامه اموزشی</returns>
    [HttpGet]
    [Route("GetList")]
    public async Task<IActionResult> GetList()
    {
        try
        {
            // This action has no permission attribute, unlike GetCoursePlanSessions.
            var list = _appService.GetList();
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// بازیابی جلسه برنامه اموزشی طبق آیدی آن رکورد
    /// </summary>
    /// <param name="id">آیدی جلسه برنامه اموزشی</param>
    /// <returns>جلسه برنامه اموزشی</returns>
    [DALTATOPermissionAction(24061)]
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
    /// ویرایش جلسه برنامه اموزشی
    /// </summary>
    /// <param name="id">آیدی جلسه برنامه اموزشی</param>
    /// <param name="value">اطلاعات جلسه برنامه اموزشی</param>
    [DALTATOPermissionAction(24063, 24065)]
    [HttpPut("{id}")]
    public async Task<IActionResult> Put(int id, CoursePlanSessionDto value)
    {
        // Edit audit is stamped from the current request, replacing any client-sent values.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The route id is passed separately from the body, so the service receives both when
            // it updates.
            _appService.Save(value, id);
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// ثبت جلسه برنامه اموزشی
    /// </summary>
    /// <param name="value">اطلاعات جلسه برنامه اموزشی</param>
    [DALTATOPermissionAction(24062, 24065)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] CoursePlanSessionDto value)
    {
        // Create audit is used because Post makes a new session.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // An id of 0 tells Save this is an insert. Put passes the route id instead.
            _appService.Save(value, 0);
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// حذف جلسه برنامه اموزشی
    /// </summary>
    /// <param name="id">آیدی جلسه برنامه اموزشی</param>
    [DALTATOPermissionAction(24064)]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // LogData is set first so the delete is recorded in the audit log.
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
    [DALTATOPermissionAction(24061)]
    [HttpPost]
    [Route("GetCoursePlanSessionsSearch")]
    public async Task<IActionResult> GetCoursePlanSessionsSearch(DAL.Training.Model.SearchCoursePlanSessionDto search)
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
