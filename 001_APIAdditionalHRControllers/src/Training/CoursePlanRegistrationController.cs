/*
 * Exposes HTTP endpoints for registrations in a course plan, and each one hands its work to the
 * injected ICoursePlanRegistrationService. Every action makes its service call inside try and
 * returns the awaited GetProblem result for any exception; otherwise it returns GetOk with the
 * service result or the input. The writing actions (Post, Delete,
 * ChangeCoursePlanRegistrationStatus) first set LogData and SendMailData on the service from the
 * base-class request values, then call it. The read actions call the service directly.
 */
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
/// کنترلر ثبت نام در برنامه اموزشی
/// </summary>
public class CoursePlanRegistrationController : DALTATOControllerBaseController
{
    /// <summary>
    /// One instance is shared by every action of this controller. The writing actions overwrite its
    /// LogData and SendMailData before each call instead of passing them as arguments.
    /// </summary>
    private readonly ICoursePlanRegistrationService _appService;

    /// <summary>
    /// سازنده کنترلر ثبت نام در برنامه اموزشی
    /// </summary>
    /// <param name="appService">سرویس ثبت نام در برنامه اموزشی</param>
    /// <param name="configuration">کانفیگ تنظیمات</param>
    /// <param name="integrationManager">یوزر منیجر برای مدیریت اینتگریشن</param>
    public CoursePlanRegistrationController(
        ICoursePlanRegistrationService appService,
        IConfiguration configuration,
        IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager) => _appService = appService;


    /// <summary>
    /// تبدیل  لیست ثبت نام در برنامه اموزشی به یک وب فرمت
    /// </summary>
    /// <returns>سرویس ثبت نام در برنامه اموزشی</returns>
    [DALTATOPermissionAction(24055, 24066)]
    [HttpGet]

    public async Task<IActionResult> GetCoursePlanRegistrations()
    {
        // The service calls in this controller are synchronous; in each action the only awaited
        // step is GetProblem in the catch.
        try
        {
            var list = _appService.GetAll();
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// بازیابی لیست ثبت نام در برنامه اموزشی در حالت آلیاس به همراه اطلاعات پایه
    /// </summary>
    /// <returns>سرویس ثبت نام در برنامه اموزشی</returns>
    [HttpGet]
    [Route("GetList")]
    public async Task<IActionResult> GetList()
    {
        try
        {
            var list = _appService.GetList();
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// بازیابی ثبت نام در برنامه اموزشی طبق آیدی آن رکورد
    /// </summary>
    /// <param name="id">آیدی ثبت نام در برنامه اموزشی</param>
    /// <returns>ثبت نام در برنامه اموزشی</returns>
    [DALTATOPermissionAction(24055, 24066)]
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
    /// ثبت نام در برنامه اموزشی
    /// </summary>
    /// <param name="value">اطلاعات ثبت نام در برنامه اموزشی</param>
    [DALTATOPermissionAction(24056, 24059, 24067)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] CoursePlanRegistrationDto value)
    {
        // Audit is built from ActionBy and ActionDate with the factory's default fill options,
        // unlike the status change, which passes FillOptions.ModificationProperties. It is
        // assigned before the try, so value already carries it when it reaches Save.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate);

        try
        {
            // Both properties are set before Save because the service gets them only through these
            // properties, not through Save's arguments.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.SendMailData = SharedKernel.Global.SendEmailSetting.SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
            _appService.Save(value);
            // The same object that was passed to Save is returned, so any change the service makes
            // to it appears in the response.
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// حذف ثبت نام در برنامه اموزشی
    /// </summary>
    /// <param name="id">آیدی ثبت نام در برنامه اموزشی</param>
    [DALTATOPermissionAction(24058, 24068)]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.SendMailData = SharedKernel.Global.SendEmailSetting.SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
            _appService.Remove(id);
            // The payload is the HttpStatusCode.OK enum value itself, not the removed record.
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// Search is a POST that takes a SearchCoursePlanRegistrationDto and returns the GetAllSearch
    /// result unchanged.
    /// </summary>
    [DALTATOPermissionAction(24055, 24066)]
    [HttpPost]
    [Route("GetCoursePlanRegistrationsSearch")]
    public async Task<IActionResult> GetCoursePlanRegistrationsSearch(DAL.Training.Model.SearchCoursePlanRegistrationDto search)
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

    /// <summary>
    /// Looks up one registration by the pair of a course plan code and an employee code. Neither
    /// appears in the route, so both bind from the request rather than the path, and a missing one
    /// binds as 0.
    /// </summary>
    [HttpGet]
    [Route("GetCoursePlanRegistrationByEmployeeCode")]
    public async Task<IActionResult> GetCoursePlanRegistrationByEmployeeCode(int coursePlanCode, int employeeCode)
    {
        try
        {
            var coursePlanRegistration = _appService.GetCoursePlanRegistrationByEmployeeCode(coursePlanCode, employeeCode);
            return GetOk(coursePlanRegistration);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// Returns the employees that the service allows to register for the given course plan, given
    /// managerUserCode.
    /// </summary>
    [DALTATOPermissionAction(24066, 24066)]
    [HttpGet]
    [Route("GetCoursePlanAllowedToRegisterEmployees")]
    public async Task<IActionResult> GetCoursePlanAllowedToRegisterEmployees(int coursePlanCode, int managerUserCode)
    {
        try
        {
            var allowedEmployees = _appService.GetCoursePlanAllowedToRegisterEmployees(coursePlanCode, managerUserCode);
            return GetOk(allowedEmployees);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// Sends the registration to a separate service method, ChangeCoursePlanRegistrationStatus,
    /// rather than to Save. The same LogData and SendMailData setup as Post comes first.
    /// </summary>
    [DALTATOPermissionAction(24070)]
    [HttpPost]
    [Route("ChangeCoursePlanRegistrationStatus")]
    public async Task<IActionResult> ChangeCoursePlanRegistrationStatus(CoursePlanRegistrationDto value)
    {
        // Passes FillOptions.ModificationProperties, while Post uses the factory's default
        // options.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.SendMailData = SharedKernel.Global.SendEmailSetting.SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
            _appService.ChangeCoursePlanRegistrationStatus(value);
            // Echoes the input object after the service call, as Post does.
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    /// <summary>
    /// Lists the registrations of one course plan, selected by its code.
    /// </summary>
    [HttpGet]
    [Route("GetByCoursePlan")]
    public async Task<IActionResult> GetByCoursePlan(int coursePlanCode)
    {
        try
        {
            var list = _appService.GetByCoursePlan(coursePlanCode);
            return GetOk(list);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// Returns whatever statistics object the service builds for the course plan; the controller
    /// does no shaping of its own.
    /// </summary>
    [HttpGet]
    [Route("GetCoursePlanRegistrationStatistics")]
    public async Task<IActionResult> GetCoursePlanRegistrationStatistics(int coursePlanCode)
    {
        try
        {
            var stats = _appService.GetCoursePlanRegistrationStatistics(coursePlanCode);
            return GetOk(stats);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
