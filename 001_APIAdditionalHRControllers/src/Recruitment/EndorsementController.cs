/*
 * Creates and updates endorsements and reads the first one, delegating each call to
 * IEndorsementService. Writes fill the DTO's own creation or modification date and user fields
 * rather than building an Audit DTO. The date comes from GetClientDateTime applied to the current
 * UTC time. LogData is assigned before each Save, and exceptions from any step go to GetProblem.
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
    public class EndorsementController : DALTATOControllerBaseController
   {
        private readonly IEndorsementService _appService; 
        public EndorsementController(IEndorsementService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager) {
            _appService = appService;
        }


        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.EndorsementPermission.UnderEdit })]

        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, EndorsementDto value)
        {
            try {
		        // The date is stamped inside the try, so a failure in GetClientDateTime is also
		        // returned through GetProblem. Only the modification fields are set; creation
		        // fields stay as sent.
		        value.ModificationDate = GetClientDateTime(DateTime.UtcNow);
		        value.ModifiedBy = ActionBy;
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is passed to Save here, while Post passes 0 for the same method.
                _appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [DALTATOPermissionAction(Permissions = new[] { EmployeeAccessPermissions.EndorsementPermission.UnderEdit })]

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] EndorsementDto value)
        {
            try {
		        // Only the creation fields are filled on this path; modification fields are left
		        // as the client sent them.
		        value.CreationDate = GetClientDateTime(DateTime.UtcNow);
		        value.CreatedBy = ActionBy;
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }

        [HttpGet()]
        [Route("GetFirstEndorsement")]
        public async Task<IActionResult> GetFirstEndorsement()
        {
            try {
                // The call takes no parameters, so the service alone decides which endorsement
                // counts as first.
                var firstEndorsement = _appService.GetFirstEndorsement();
                return GetOk(firstEndorsement);
            }
            catch (Exception ex) {
                return await GetProblem(ex);
            }
        }
    }

}
