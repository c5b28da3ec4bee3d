/*
 * Serves create, read, update, delete, a paged search and a full list for appraisal element groups
 * through IAppraisalElementGroupAppService. Each action returns GetOk on success or the GetProblem
 * response on any exception. Writes stamp audit data by assigning a new object from
 * CreateModifyDto.CreateFactory to value.Audit instead of calling FillProperties, so no branch is
 * passed here. LogData is set on the shared service before each Save or Remove.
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
    public class AppraisalElementGroupController : DALTATOControllerBaseController
    {
        private readonly IAppraisalElementGroupAppService _appService;
        public AppraisalElementGroupController(IAppraisalElementGroupAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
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
        public async Task<IActionResult> Put(int id, AppraisalElementGroupDto value)
        {
            try
            {
                // Replaces the Audit value on the incoming DTO with one built from the server-side
                // ActionBy and ActionDate, using the modification option.
                value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
                _appService.LogData = DAL.PMS.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Save takes only the DTO and the route id; the acting user travels inside Audit
                // rather than as a separate argument.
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
        public async Task<IActionResult> Post([FromBody] AppraisalElementGroupDto value)
        {
            try
            {
                // Same steps as Put, but with CreationProperties and 0 as the id argument.
                value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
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
                // Returns the HttpStatusCode.OK enum value as the body rather than any data about
                // the removed group.
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetAppraisalElementGroupsSearch")]
        public async Task<IActionResult> GetAppraisalElementGroupsSearch(QuickSearchDto search)
        {
            try
            {
                // GetAll with a QuickSearchDto yields a PagingResult, so the reply carries one
                // page plus the paging data that type holds.
                PagingResult<AppraisalElementGroupDto> result = _appService.GetAll(search);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet]
        [Route("GetAllAppraisalElementGroup")]
        public async Task<IActionResult> GetAllAppraisalElementGroup()
        {
            try
            {
                // Takes no filter and returns the whole list as an IList, unlike the paged search
                // above; it also carries no authorization attribute.
                IList<AppraisalElementGroupDto> allAppraisalGroup = _appService.GetAllAppraisalElementGroup();
                return GetOk(allAppraisalGroup);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}
