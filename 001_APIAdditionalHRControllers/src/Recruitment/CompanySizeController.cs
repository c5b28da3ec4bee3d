/*
 * Manages company sizes over HTTP with list, lookup, create, update, delete and search endpoints,
 * plus a separate list endpoint. Each action delegates to ICompanySizeService and wraps the result
 * with GetOk. Write actions stamp an audit DTO, assign the service's LogData from the request
 * context, then call Save or Remove. Create passes id 0 to Save, while update passes the route id.
 * Exceptions are caught per action and returned through GetProblem.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Models.Recruitment;
using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using SharedKernel.Global;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using DAL.Recruitment;
using SharedKernel.Global.Dto;
using DAL.Recruitment.Models;

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class CompanySizeController : DALTATOControllerBaseController
   {
        private readonly ICompanySizeService _appService;
        public CompanySizeController(ICompanySizeService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager) {
            _appService = appService;
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanySize.ShowGridDataClass })]
        [HttpGet]
        public async Task<IActionResult> GetCompanySizes() {
            try {
              // GetCompanySizeList further down calls GetAllList instead. Both return the service
              // result unchanged through GetOk.
              var businessTypes = _appService.GetAll();
                return GetOk(businessTypes);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanySize.ShowEditDataClass })]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id) {
            try {
                var entryDto = _appService.GetById(id);
                return GetOk(entryDto);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanySize.EditDataClass, EmployeeAccessPermissions.CompanySize.UnderEdit })]

        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CompanySizeDto value)
        {
            // The modification audit is built outside the try, so a failure here is not routed
            // through GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try {
                // This must precede Save so the write is logged with this request's IP, user, menu
                // code and audit flag.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is passed straight through: PUT /7 calls Save(value, 7).
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanySize.AddClass, EmployeeAccessPermissions.CompanySize.UnderAdd })]

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CompanySizeDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Passing 0 is the only difference from the Save call in Put, apart from the audit
                // FillOptions.
                _appService.Save(value, 0);
                // Echoes the DTO as posted, including the creation audit set above.
                return GetOk(value);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanySize.DeleteClass })]

        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try {

                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The response body is the HttpStatusCode.OK value rather than the removed size.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanySize.ShowGridDataClass })]
        [Route("GetCompanySizeSearch")]
        [HttpPost]
        public async Task<IActionResult> GetCompanySizeSearch(QuickSearchDto search) {
            try {
                // The quick-search DTO from the POST body goes to GetAllSearch unchanged.
                var model = _appService.GetAllSearch(search);
                return GetOk(model);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [Route("GetCompanySizeList")]
        [HttpGet]
        public async Task<IActionResult> GetCompanySizeList() {
            try {
                // This calls GetAllList, not GetAll, and is reached by GET on the
                // GetCompanySizeList route.
                var sizeList = _appService.GetAllList();
                return GetOk(sizeList);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }
    }

}
