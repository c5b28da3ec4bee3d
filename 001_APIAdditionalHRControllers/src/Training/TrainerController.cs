/*
 * Exposes HTTP endpoints that list, read, search, create, update and delete trainers, and one that
 * marks an employee as an internal trainer; each endpoint delegates to the injected
 * ITrainerService. Every action makes its service call inside try and returns the awaited
 * GetProblem result for any exception; otherwise it returns GetOk with the service result or the
 * input. The writing actions set LogData on the service before calling it, and none of them sets
 * SendMailData.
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
/// کنترلر مدرس
/// </summary>
public class TrainerController : DALTATOControllerBaseController
{
    /// <summary>
    /// Shared by all actions; LogData is assigned on it just before each writing call.
    /// </summary>
    private readonly ITrainerService _appService;

    /// <summary>
    /// سازنده کنترلر مدرس
    /// </summary>
    /// <param name="appService">سرویس مدرس</param>
    /// <param name="configuration">کانفیگ تنظیمات</param>
    /// <param name="integrationManager">یوزر منیجر برای مدیریت اینتگریشن</param>
    public TrainerController(
        ITrainerService appService,
        IConfiguration configuration,
        IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager) => _appService = appService;


    /// <summary>
    /// تبدیل  لیست مدرس به یک وب فرمت
    /// </summary>
    /// <returns>سرویس مدرس</returns>
    [DALTATOPermissionAction(24007)]
    [HttpGet]

    public async Task<IActionResult> GetTrainers()
    {
        // The service calls are synchronous; in each action only GetProblem in the catch is
        // awaited.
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
    /// بازیابی لیست مدرس در حالت آلیاس به همراه اطلاعات پایه
    /// </summary>
    /// <returns>سرویس مدرس</returns>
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
    /// بازیابی مدرس طبق آیدی آن رکورد
    /// </summary>
    /// <param name="id">آیدی مدرس</param>
    /// <returns>مدرس</returns>
    [DALTATOPermissionAction(24007)]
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
    /// ویرایش مدرس
    /// </summary>
    /// <param name="id">آیدی مدرس</param>
    /// <param name="value">اطلاعات مدرس</param>
    [DALTATOPermissionAction(24009, 24011)]
    [HttpPut("{id}")]
    public async Task<IActionResult> Put(int id, TrainerDto value)
    {
        // Put stamps audit data with FillOptions.ModificationProperties, while Post uses the
        // factory's default options.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

        try
        {
            // LogData must be in place before Save, because the service receives it only through
            // this property.
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // Save gets the route id as its second argument; Post passes 0 in that position.
            _appService.Save(value, id);
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// ثبت مدرس
    /// </summary>
    /// <param name="value">اطلاعات مدرس</param>
    [DALTATOPermissionAction(24008, 24011)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] TrainerDto value)
    {
        // The audit is built with default fill options, unlike Put.
        value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate);

        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The id argument here is 0, where Put passes the route id.
            _appService.Save(value, 0);
            // The input object itself is returned after Save, so any change the service makes to
            // it shows in the response.
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// حذف مدرس
    /// </summary>
    /// <param name="id">آیدی مدرس</param>
    [DALTATOPermissionAction(24010)]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Remove(id);
            // The payload is the HttpStatusCode.OK value, not the removed trainer.
            return GetOk(HttpStatusCode.OK);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    /// <summary>
    /// Search is a POST that takes a SearchTrainerDto and returns the GetAllSearch result
    /// unchanged.
    /// </summary>
    [DALTATOPermissionAction(24007)]
    [HttpPost]
    [Route("GetTrainersSearch")]
    public async Task<IActionResult> GetTrainersSearch(DAL.Training.Model.SearchTrainerDto search)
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
    /// Unlike Put and Post, this action puts no Audit on the value. Only LogData is set before the
    /// service call, and the incoming SetInternalTrainerDto is returned as the response.
    /// </summary>
    [DALTATOPermissionAction(24008, 24009, 24011)]
    [HttpPost]
    [Route("SetEmployeeAsInternalTrainer")]
    public async Task<IActionResult> SetEmployeeAsInternalTrainer([FromBody] SetInternalTrainerDto value)
    {
        try
        {
            _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.SetEmployeeAsInternalTrainer(value);
            return GetOk(value);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    /// <summary>
    /// Lists the internal trainers; it takes no parameters.
    /// </summary>
    [HttpGet]
    [Route("GetInternalTrainers")]
    public async Task<IActionResult> GetInternalTrainers()
    {
        try
        {
            var internalTrainers = _appService.GetInternalTrainers();
            return GetOk(internalTrainers);
        }
        catch (Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
