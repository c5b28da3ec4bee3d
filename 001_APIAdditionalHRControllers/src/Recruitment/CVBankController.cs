/*
 * Exposes the CV bank over HTTP. Each action hands its call to the injected ICVBankService and
 * turns the result into a response. Most actions respond through the base controller's GetOk; the
 * job-candidate and experience actions use the framework's Ok. Before calling the service, the
 * create, update and delete actions build an audit DTO where needed and assign the service's
 * LogData. The service call that follows then sees who acted, from which IP and menu, and whether
 * auditing is on. Every action wraps its work in try/catch and passes any exception to GetProblem,
 * so errors leave as that helper's response rather than reaching the framework.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

// ReSharper disable ReplaceWithSingleCallToLast
#pragma warning disable 1570

namespace API.AdditionalHR.Controllers.Recruitment
{
   public class CVBankController : DALTATOControllerBaseController
   {
      /// <summary>
      /// One service instance serves every action in this controller. The write actions overwrite
      /// its LogData on each call before using it.
      /// </summary>
      private readonly ICVBankService _appService;
      public CVBankController(ICVBankService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
      {
         _appService = appService;
      }

      [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CVBankPermission.AccessClass })]
      [HttpGet]
        public async Task<IActionResult> GetCVBank()        {
            try {
			    // The service call is synchronous. The only await in this action is GetProblem in
			    // the catch.
			    var cvBank = _appService.GetAll();
			    return GetOk(cvBank);
         }
            catch (Exception ex) {
				return await GetProblem(ex);
         }
      }


      [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CVBankPermission.ShowDetailsOffline })]
		[HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)        {
            try {
				var value = _appService.GetById(id);
				return GetOk(value);
         }
            catch (Exception ex) {
				return await GetProblem(ex);
         }
      }

      [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CVBankPermission.ShowDetailsOffline ,  EmployeeAccessPermissions.CVBankPermission.UnderEdit})]
		[HttpPut]
        public async Task<IActionResult> Put(RecruitEmployeeDto value)        {
			// The modification audit is built before the try, so a failure while creating it is
			// not routed through GetProblem.
			value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                // This must be set before SaveOfflineCv so the save carries this request's IP,
                // user, menu code and audit flag.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				// Post makes the same SaveOfflineCv call. The two differ only in the FillOptions
				// used for the audit: ModificationProperties here, CreationProperties there. The
				// service result is returned as the response body.
				var userId = _appService.SaveOfflineCv(value, ActionBy);
				return GetOk(userId);
         }
            catch (Exception ex) {
				return await GetProblem(ex);
         }
      }

      [DALTATOPermissionAction(Permissions = new[] {EmployeeAccessPermissions.CVBankPermission.AddNewClass, EmployeeAccessPermissions.CVBankPermission.UnderEdit })]

		[HttpPost]
        public async Task<IActionResult> Post([FromBody] RecruitEmployeeDto value)        {
			// The creation audit is also stamped outside the try. It uses CreationProperties,
			// which is the only thing that separates this path from Put.
			value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				var userId = _appService.SaveOfflineCv(value, ActionBy);
				return GetOk(userId);
         }
         catch (Exception ex) {
				return await GetProblem(ex);
         }
      }

      [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CVBankPermission.DeleteClass })]

		[HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)        {
            try
            {

                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
				_appService.Remove(id);
			    // The response body is the HttpStatusCode.OK value itself, not the removed record.
			    return GetOk(HttpStatusCode.OK);
         }
            catch (Exception ex) {
				return await GetProblem(ex);
         }
      }

      [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.CVBankPermission.AccessClass })]			
			[Route("GetCVBankSearch")]
			[HttpPost]
			public async Task<IActionResult> GetCVBankSearch(CVBankSearchDto search) {
             try {
             // The filters arrive in a CVBankSearchDto bound from the POST request and go to the
             // service unchanged.
             var model = _appService.GetAllSearch(search);
             return GetOk(model);
         }
             catch (Exception ex) {
				 return await GetProblem(ex);
         }
      }
            [Route("GetAppliedJobsByRecJob")]
            [HttpPost]
            public async Task<IActionResult> GetAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
            {
                try
                {
                    // The service result is returned through plain Ok rather than GetOk. A method
                    // of the same name exists on the candidates status service.
                    var model = _appService.GetCandidatesAppliedJobsByRecJob(search);
                    return Ok(model);

                }
                catch (Exception ex)
                {
                    return await GetProblem(ex);
                }
            }


        [HttpPost("AddEmployeeExperianceCv")]
        public async Task<IActionResult> AddEmployeeExperianceCv([FromBody] RecruitEmployeeExperianceDto model) {
            try {
                // No audit DTO or LogData is set before this call. The service result is returned
                // unchanged through Ok.
                var result = _appService.AddEmployeeExperianceCv(model);
                return Ok(result);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }


        [HttpPut("EditEmployeeExperianceCv")]
        public async Task<IActionResult> EditEmployeeExperianceCv([FromBody] RecruitEmployeeExperianceDto model) {
            try {
                // This is the PUT counterpart of AddEmployeeExperianceCv and takes the same DTO
                // shape. The service result goes back through Ok.
                var result = _appService.EditEmployeeExperianceCv(model);
                return Ok(result);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }
    }

}
