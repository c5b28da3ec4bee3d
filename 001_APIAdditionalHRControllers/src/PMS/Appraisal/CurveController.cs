/*
 * Manages curves through ICurveAppService with the usual get, create, update, delete and paged
 * search actions, plus a full curve list and the levels of a single curve. Successful calls return
 * through GetOk, and exceptions return through the awaited GetProblem. GetCurvedlevels returns
 * AppraisallevelDto items, the same type that CurveLevelController reads and edits.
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
using System.Collections.Generic;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS.Appraisal
{
    public class CurveController : DALTATOControllerBaseController
    {
        private readonly ICurveAppService _appService;

        public CurveController(ICurveAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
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
        public async Task<IActionResult> Put(int id, CurveDto value)
        {
            // FillProperties runs before the try block here, so only the logging and the Save call
            // below are covered by the GetProblem handler.
            value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.ModificationProperties);
            try
            {
                // LogData is reassigned on each write, so Save runs with this request's IP
                // address, user, menu code and auditing flag.
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is the key argument; Post passes 0 instead.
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
        public async Task<IActionResult> Post([FromBody] CurveDto value)
        {
            // Placed as in Put: stamping with CreationProperties happens outside the try.
            value.FillProperties(ActionBy, ActionDate, ConnectionManager.Branch, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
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
                // The body is the HttpStatusCode.OK enum value, not the removed curve.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetCurvesSearch")]
        public async Task<IActionResult> GetCurvesSearch(QuickSearchDto search)
        {
            try
            {
                // Paged search: the QuickSearchDto is passed through and the PagingResult comes
                // back as is.
                PagingResult<CurveDto> result = _appService.GetAll(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetAllCurve")]
        public async Task<IActionResult> GetAllCurve()
        {
            try
            {
                // Returns an unfiltered list with no paging and no authorization attribute.
                var _Curve = _appService.GetAllCurve();
                return GetOk(_Curve);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [HttpGet]
        [Route("GetCurvedlevels")]
        public async Task<IActionResult> GetCurvedlevels(int curveCode)
        {
            try
            {
                // curveCode is a non-nullable int, so a request that omits it binds 0 and the
                // service is called with 0.
                IList<AppraisallevelDto> list = _appService.GetCurvedlevels(curveCode);
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
