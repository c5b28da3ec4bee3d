/*
 * Manages curve levels, held as AppraisallevelDto, through ICurvelevelAppService: an unfiltered
 * list, read by id, create, update, delete and a paged search. Two GetAll overloads are used: one
 * with no arguments for the plain GET, and one taking QuickSearchDto for the search. Writes stamp
 * the DTO, set LogData on the service, then call Save or Remove. Every action reports exceptions
 * through the awaited GetProblem.
 */
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS.ApplicationContext;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS.Appraisal;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class CurveLevelController : DALTATOControllerBaseController
    {
        private readonly ICurvelevelAppService _appService;

        public CurveLevelController(ICurvelevelAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Matches a GET with no id segment; the {id} overload below handles requests that include
        /// one.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> Get()
        {
            try
            {
                // Returns every level the service gives back, with no paging, no filter and no
                // authorization attribute.
                var list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, AppraisallevelDto value)
        {
            try
            {
                // Stamps the user, time and branch with the modification option before the save.
                value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.ModificationProperties);
                // Assigned right before Save, so the service holds this request's audit context.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AppraisallevelDto value)
        {
            try
            {
                value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.CreationProperties);
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Passes 0 where Put passes the route id.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The body is the HttpStatusCode.OK enum value, not the removed level.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetCurveLevelesSearch")]
        public async Task<IActionResult> GetCurveLevelesSearch(QuickSearchDto search)
        {
            try
            {
                // Unlike the parameterless Get, this calls the QuickSearchDto overload and returns
                // a PagingResult.
                PagingResult<AppraisallevelDto> result = _appService.GetAll(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
