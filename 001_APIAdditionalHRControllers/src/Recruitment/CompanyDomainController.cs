/*
 * Provides list, lookup, create, update, delete and search for company domains. Each action
 * forwards to ICompanyDomainService and wraps the result with GetOk. Create and update share the
 * service's Save method and differ only in the id passed and the audit fields stamped. Create,
 * update and delete all assign the service's LogData from the request context right before the
 * write. One extra query asks the service whether a domain appears in jobs. Any exception is
 * caught per action and returned through GetProblem.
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
    public class CompanyDomainController : DALTATOControllerBaseController
   {
        private readonly ICompanyDomainService _appService;
        public CompanyDomainController(ICompanyDomainService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager) {
            _appService = appService;
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanyDomain.ShowGridDataClass })]
        [HttpGet]
        public async Task<IActionResult> GetCompanyDomains() {
            try {
              // GetAll takes no filter arguments. GetCompanyDomainSearch is the form that accepts
              // a QuickSearchDto.
              var businessTypes = _appService.GetAll();
                return GetOk(businessTypes);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }


        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanyDomain.ShowEditDataClass })]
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

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanyDomain.EditDataClass, EmployeeAccessPermissions.CompanyDomain.UnderEdit })]

        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, CompanyDomainDto value)
        {
            // The audit is stamped with ModificationProperties before the try, so an exception
            // while building it bypasses GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try {
                // This is assigned before Save so the write carries the caller's IP, user, menu
                // code and auditing flag.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id goes to Save alongside the DTO. For example, PUT /5 calls
                // Save(value, 5).
                _appService.Save(value, id);
                // The response is the DTO as received plus the audit stamped above, not a record
                // reloaded from the service.
                return GetOk(value);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanyDomain.AddClass, EmployeeAccessPermissions.CompanyDomain.UnderAdd })]

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CompanyDomainDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The id 0 is what separates this call from the update in Put: POST calls
                // Save(value, 0) where PUT /5 calls Save(value, 5).
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanyDomain.DeleteClass })]

        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try {

                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The body is the status enum value, not the deleted entry.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CompanyDomain.ShowGridDataClass })]
        [Route("GetCompanyDomainSearch")]
        [HttpPost]
        public async Task<IActionResult> GetCompanyDomainSearch(QuickSearchDto search) {
            try {
                // QuickSearchDto is the same search shape the company size search uses.
                var model = _appService.GetAllSearch(search);
                return GetOk(model);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [Route("IsCompanyDomainExistinJobs")]
        [HttpGet]
        public async Task<IActionResult> IsCompanyDomainExistinJobs(int id)
        {
            try {
                // The id is not in the route template, so it binds from the query string, for
                // example IsCompanyDomainExistinJobs?id=3. If it is omitted it binds as 0, and the
                // service answer is returned through GetOk.
                var result = _appService.IsCompanyDomainExistinJobs(id);
                return GetOk(result);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }
    }

}
