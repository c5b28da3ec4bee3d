/*
 * Serves CRUD, search and ordering endpoints for job offer parameters through
 * IJobOfferParameterService. Write actions first stamp the acting user and time from the base
 * controller onto the DTO or pass them in. They then attach audit LogData to the service before
 * calling it, so the service runs with this request's context. Save handles both create and
 * update: Post passes 0 as the key and Put passes the route id. Every action runs synchronously
 * inside a try block and sends any exception to GetProblem.
 */
using Microsoft.AspNetCore.Mvc;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
namespace API.AdditionalHR.Controllers.Recruitment;

public class JobOfferParameterController : DALTATOControllerBaseController
{
    /// <summary>
    /// This holds the injected service, and the write actions set its LogData property before each
    /// call.
    /// </summary>
    private readonly IJobOfferParameterService _appService;

    public JobOfferParameterController(IJobOfferParameterService appService, IConfiguration configuration,
               IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
    {

        _appService = appService;
    }

    [HttpGet]
    public async Task<IActionResult> GetJobOfferParameter()
    {
        try
        {
            // GetAll is unfiltered and needs no permission attribute here, unlike the
            // single-record read.
            IList<Models.Recruitment.JobOfferParameterDto> result = _appService.GetAll();
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5083)]
    [HttpGet("{id}")]
    public async Task<IActionResult> Get(int id)
    {
        try
        {
            var result = _appService.GetById(id);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5083)]
    [HttpPut("{id}")]
    public async Task<IActionResult> Put(int id, Models.Recruitment.JobOfferParameterDto value)
    {
        try
        {
            // The modifier and modification date from the base context overwrite whatever the
            // client sent, and the echoed DTO carries these server values.
            value.ModifiedBy = ActionBy;
            value.ModificationDate = ActionDate;
            // LogData must be assigned before Save so the save runs with this request's IP, user
            // and menu context.
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The route id is the key that Save receives, so PUT /7 saves with key 7 whatever id
            // the body holds.
            _appService.Save(value, id);
            return GetOk(value);

        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5082)]
    [HttpPost]
    public async Task<IActionResult> Post([FromBody] Models.Recruitment.JobOfferParameterDto value)
    {
        try
        {
            // The creation fields are stamped the same way, and the body's values for them are
            // replaced.
            value.CreatedBy = ActionBy;
            value.CreationDate = ActionDate;
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The key 0 is the only thing that separates this call from the Put path in what Save
            // receives.
            _appService.Save(value, 0);
            return GetOk(value);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5085)]
    [HttpDelete("{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            _appService.Remove(id);
            // The response payload is the HttpStatusCode.OK enum value.
            return GetOk(HttpStatusCode.OK);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5081)]
    [Route("GetJobOfferParameterSearch")]
    [HttpPost]
    public async Task<IActionResult> GetJobOfferParameterSearch(QuickSearchDto search)
{
    try
    {
        // GetAllSearch is gated by permission 5081, while the unfiltered GetAll above is not.
        var result = _appService.GetAllSearch(search);
        return GetOk(result);
    }
    catch (System.Exception ex)
    {
        return await GetProblem(ex);
    }
}

    [Route("GetMaxOrderNo")]
    [HttpGet]
    public async Task<IActionResult> GetMaxOrderNo(int jobOfferParameterGroupCode)
    {
        try
        {
            // The group code comes from the query string, so the maximum order number is looked up
            // within that one group.
            var result = _appService.GetMaxOrderNo(jobOfferParameterGroupCode);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5147)]
    [Route("SortingJobGroupParameter_Read")]
    [HttpPost]
    public async Task<IActionResult> SortingJobGroupParameter_Read(Models.Recruitment.SearchSortingJobOfferParameterGroup searchSortingJobOfferParameterGroup)
    {
        try
        {
            // The SearchSortingJobOfferParameterGroup filter selects the parameters of a group for
            // the sorting screen, under permission 5147.
            var result = _appService.GetJobOfferParameterByGroup(searchSortingJobOfferParameterGroup);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }

    [DALTATOPermissionAction(5148)]
    [Route("UpdateSorting")]
    [HttpPost]
    public async Task<IActionResult> UpdateSorting([FromBody] List<Models.Recruitment.JobOfferParameterDto> lstJobOfferParameter)
    {
        try
        {
            // The audit context is attached once for the whole batch before the sort update runs.
            _appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
            // The list is passed whole, and ActionDate and ActionBy go in as arguments rather than
            // being stamped on each DTO as Put and Post do.
            var result = _appService.UpdateJobParameterSort(lstJobOfferParameter, ActionDate, ActionBy);
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }
    [Route("GetActiveJobOfferParameters")]
    [HttpGet]
    public async Task<IActionResult> GetActiveJobOfferParameters()
    {
        try
        {
            var result = _appService.GetActiveJobOfferParameters();
            return GetOk(result);
        }
        catch (System.Exception ex)
        {
            return await GetProblem(ex);
        }
    }
}
