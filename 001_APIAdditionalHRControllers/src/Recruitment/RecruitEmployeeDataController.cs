/*
 * Exposes HTTP endpoints that read the sections of a recruitment applicant's profile (contacts,
 * references, experiences, educations, skills, trainings, certificates), edit an applicant user
 * and start a password reset. Each action passes its parameters straight to the injected service
 * and wraps the result with Ok or GetOk, with no reshaping here. Any exception is caught and
 * turned into whatever the base class's GetProblem builds. The two write actions first assign a
 * LogData object onto the service and only then call it, so that order must be kept.
 */
using BLL.Recruitment._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using DALTATO.ApiCoreBase;

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class RecruitEmployeeDataController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Injected once per controller instance; the write actions set its LogData property before
        /// calling it, so the log context for a request lives on this instance.
        /// </summary>
        private readonly IRecruitEmployeeDataService appService;

        public RecruitEmployeeDataController(IRecruitEmployeeDataService appService, IConfiguration configuration, DALTATO.Integration.IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            this.appService = appService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            try
            {
                return Ok(5);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The code is a placeholder in the route template, so it comes from the URL path, unlike
        /// the employeeCode actions below, whose templates have no placeholder.
        /// </summary>
        [HttpGet("GetRecruitEmployeeByForeignerUser/{foreignerUserCode}")]
        public async Task<IActionResult> GetRecruitEmployeeByForeignerUser(int foreignerUserCode)
        {
            // The try path never awaits anything; these actions are async only because the catch
            // path awaits GetProblem.
            try
            {
                var output = appService.GetRecruitEmployeeByForeignerUser(foreignerUserCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);

            }
        }

        /// <summary>
        /// employeeCode is absent from the template, so it is bound from the query string, e.g.
        /// ?employeeCode=12; if it is left out, the action still runs and passes 0 to the service.
        /// </summary>
        [Route("GetRecruitEmployeeContacts")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeContacts(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeContacts(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);

            }
        }



        [Route("GetRecruitEmployeeReferences")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeReferences(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeReferences(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }



        [Route("GetRecruitEmployeeExperiances")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeExperiances(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeExperiances(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetRecruitEmployeeEducations")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeEducations(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeEducations(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// Looks up one experience record by its own code taken from the path, not by employee code
        /// as the list actions do.
        /// </summary>
        [Route("GetEmployeeExperiance/{recruitExperianceCode}")]
        [HttpGet]

        public async Task<IActionResult> GetEmployeeExperiance(int recruitExperianceCode)
        {
            try
            {
                var output = appService.GetEmployeeExperiance(recruitExperianceCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [Route("GetRecruitEmployeeSkills")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeSkills(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeSkills(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [Route("GetRecruitEmployeeTrainings")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeTrainings(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeTrainings(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
        [Route("GetRecruitEmployeeCertificates")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitEmployeeCertificates(int employeeCode)
        {
            try
            {
                var output = appService.GetRecruitEmployeeCertificates(employeeCode);
                return Ok(output);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }


        [Route("EditForeignerUser")]
        [HttpPut]
        public async Task<IActionResult> EditForeignerUser(int id, ForeignerUserDto value)
        {
            try
            {
                // Built from the base controller's IPAddress, ActionBy, MenuCode, WinUserName and
                // IsAuditingDataEnabled, and set before the edit call so the service already holds
                // this request's context when EditForeignerUser runs.
                appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The service takes the DTO first and the id second, the reverse of this action's
                // parameter order.
                appService.EditForeignerUser(value,id);
                // Echoes the submitted DTO back rather than anything returned by the service.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }



        [Route("ForgotPassword")]
        [HttpPost]
        public async Task<IActionResult> ForgotPassword(ForeignerUserResetPasswordDto value)
        {

            try
            {
                // Same log-context step as in EditForeignerUser, and it is likewise needed before
                // the service call.
                appService.LogData = DAL.Recruitment.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                appService.ForgotPassword(value);

                // Responds with the reset request itself, so a successful response only means that
                // no exception was thrown.
                return GetOk(value);
            }
            catch (Exception ex)
            {

                return await GetProblem(ex);
            }
        }
    }
}
