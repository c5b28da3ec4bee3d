/*
 * Exposes recruitment-job operations over HTTP by forwarding each request to the injected
 * IRecruitJobService and passing its return value to GetOk. Every action has the same shape: the
 * service call runs synchronously inside a try, and any exception becomes an ObjectResult by
 * awaiting the inherited GetProblem, which is the only awaited work. Write actions (Put, Post,
 * Delete, SaveFieldsDisplayOnline) first assign the service's LogData from request details held by
 * the base controller, so that assignment must come before the write call. Reads and searches pass
 * their ids, codes or search objects through unchanged.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Recruitment;
using Newtonsoft.Json;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using System.Collections.Generic;
using System.Net;
using System;
using System.Threading.Tasks;
using DALTATO.ExtensionMethods.Paging;

namespace API.AdditionalHR.Controllers.Recruitment
{
    /// <summary>
    /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName, IsAuditingDataEnabled, GetOk and
    /// GetProblem all come from DALTATOControllerBaseController, and the constructor hands the
    /// configuration and integration manager to it.
    /// </summary>
    public class RecruitJobController : DALTATOControllerBaseController
    {
        /// <summary>
        /// One service instance is shared by every action. Its LogData property is reassigned
        /// inside each write action rather than once in the constructor, so each write uses the
        /// values the base controller reports for the current call.
        /// </summary>
        private readonly IRecruitJobService _appService;

        public RecruitJobController(IRecruitJobService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Returns the whole list from GetAll with no paging. GetRecruitJobSearch is the paged
        /// alternative under the same permission.
        /// </summary>
        [DALTATOPermissionAction((int)Permission.ViewRecruitJob)]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJob()
        {
            try
            {
                IList<RecruitJobDto> result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception e)
            {
                // GetProblem is asynchronous and is awaited only on this failure path. Every
                // action below repeats the same pattern.
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.ViewRecruitJobDetial)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The route id goes straight to GetById, and its result is handed to GetOk
                // unchanged.
                RecruitJobDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }


        /// <summary>
        /// Lists both the view-detail and edit permissions. Save receives the id from the route,
        /// not any id carried inside the body.
        /// </summary>
        [DALTATOPermissionAction((int)Permission.ViewRecruitJobDetial, (int)Permission.EditRecruitJob)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, RecruitJobDto value)
        {
            // Stamps the modification audit fields with the caller and time before saving. This
            // line runs before the try, so an exception raised here is not turned into a result by
            // GetProblem.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Save receives the route id here. Post calls the same method with 0, and that
                // argument is the only thing that tells the service which path it is on.
                _appService.Save(value, id);
                // Returns the same value object that was passed to Save, including the Audit set
                // above, rather than reading the record back.
                return GetOk(value);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.AddRecruitJob, (int)Permission.EditRecruitJob)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] RecruitJobDto value)
        {
            // Uses CreationProperties instead of ModificationProperties, so the audit stamp marks
            // a creation rather than an edit.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Passes id 0 for a new record, in contrast to the route id that Put passes.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.DeleteRecruitJob)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // LogData is refreshed before Remove, as it is before the other writes.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                // The payload is the HttpStatusCode.OK enum value itself, not the removed record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.ViewRecruitJob)]
        [Route("GetRecruitJobSearch")]
        [HttpPost]
        public async Task<IActionResult> GetRecruitJobSearch(RecruitJobSearch search)
        {
            try
            {
                // Takes search criteria from a POST and returns a PagingResult from
                // GetRecruitJobDetial, under the same view permission as the unpaged list.
                PagingResult<RecruitJobDto> result = _appService.GetRecruitJobDetial(search);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        /// <summary>
        /// This lookup and the ones after it carry no DALTATOPermissionAction attribute, unlike the
        /// CRUD and search actions above. The exceptions are PublishOnline and
        /// SaveFieldsDisplayOnline, which do carry one.
        /// </summary>
        [Route("GetPersonalInterviewStagesRecJob")]
        [HttpGet]
        public async Task<IActionResult> GetPersonalInterviewStagesRecJob(int? recruitJobCode)
        {
            try
            {
                // recruitJobCode is nullable here, so an omitted value reaches the service as
                // null.
                List<RecruitJobStagesDto> result = _appService.GetPersonalInterviewStagesRecJob(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetApplyForJobListByRecruitJobCode")]
        [HttpGet]
        public async Task<IActionResult> GetApplyForJobListByRecruitJobCode(int recruitJobCode)
        {
            try
            {
                List<ApplyForJobDto> result = _appService.GetApplyForJobListByRecruitJobCode(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [DALTATOPermissionAction((int)Permission.EditRecruitJob)]
        [Route("PublishOnline")]
        [HttpGet]
        public async Task<IActionResult> PublishOnline(int recruitJobCode)
        {
            try
            {
                // It needs the edit permission yet is an HTTP GET and does not set LogData. The
                // service's int result is returned as it is.
                int result = _appService.PublishOnline(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobPositionName")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobPositionName(int recruitJobCode)
        {
            try
            {
                string result = _appService.GetRecruitJobPositionName(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobOnlineColumns")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobOnlineColumns(int recruitJobCode)
        {
            try
            {
                List<RecruitJobOnlineColumnDto> result = _appService.GetRecruitJobOnlineColumns(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        /// <summary>
        /// The permission is given as a literal number rather than as a Permission member.
        /// </summary>
        [DALTATOPermissionAction(5134)]
        [Route("SaveFieldsDisplayOnline")]
        [HttpPost]
        public async Task<IActionResult> SaveFieldsDisplayOnline(List<RecruitJobOnlineColumnDto> lstRecruitJobOnlineColumn)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // LogData is set before this write, as in the other write actions.
                int result = _appService.SaveFieldsDisplayOnline(lstRecruitJobOnlineColumn);
                // The response echoes the submitted list.
                return GetOk(lstRecruitJobOnlineColumn);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetOnlineJobs")]
        [HttpGet]
        public async Task<IActionResult> GetOnlineJobs()
        {
            try
            {
                // Takes no parameters, so the service alone decides which jobs are returned as
                // online.
                List<RecruitJobListDto> result = _appService.GetOnlineJobs();
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetForeignerUser")]
        [HttpGet]
        public async Task<IActionResult> GetForeignerUser()
        {
            try
            {
                List<ForeignerUserListDto> result = _appService.GetForeignerUser();
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetForeignerUserByCode/{foreignerUserId}")]
        [HttpGet]
        public async Task<IActionResult> GetForeignerUserByCode(int foreignerUserId)
        {
            try
            {
                // foreignerUserId is read from the path segment, as are the ids of the other
                // routes with a placeholder in their template. The remaining lookups read their
                // codes from the query string.
                ForeignerUserOutPutDto result = _appService.GetForeignerUserByCode(foreignerUserId);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetForeignerUserByRecruitJobCode")]
        [HttpGet]
        public async Task<IActionResult> GetForeignerUserByRecruitJobCode(int recruitJobCode)
        {
            try
            {
                List<ForeignerUserListDto> result = _appService.GetForeignerUserByRecruitJobCode(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetForeignerJobStage")]
        [HttpGet]
        public async Task<IActionResult> GetForeignerJobStage(int recruitJobCode, int foreignerUserCode)
        {
            try
            {
                // Both codes are forwarded in this order: recruitJobCode, then foreignerUserCode.
                List<ForeignerJobStagesDto> result = _appService.GetForeignerJobStage(recruitJobCode, foreignerUserCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }

        }

        [Route("GetForeignerUserAndCandidateDetailsByCode/{foreignerUserId}")]
        [HttpGet]
        public async Task<IActionResult> GetForeignerUserAndCandidateDetailsByCode(int foreignerUserId)
        {
            try
            {
                // The route says ByCode, but the service method called is
                // GetForeignerUserAndDetailsById. Both take the same foreignerUserId.
                ApiForeignerUserAndCandidatesCustom result = _appService.GetForeignerUserAndDetailsById(foreignerUserId);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }

        }


        [Route("IsRecJobSubmitedInApplyForJob")]
        [HttpGet]
        public async Task<IActionResult> IsRecJobSubmitedInApplyForJob(int recruitJobCode)
        {
            try
            {
                // The payload is a bare bool.
                bool result = _appService.IsRecJobSubmitedInApplyForJob(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }

        }

        [Route("GetApplyForJobById")]
        [HttpGet]
        public async Task<IActionResult> GetApplyForJobById(int applyJobCode)
        {
            try
            {
                ApplyForJobDto result = _appService.GetApplyForJobById(applyJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }

        }

        [Route("GetRecruitJobPositionCodeList")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobPositionCodeList(int recruitJobCode)
        {
            try
            {
                List<string> result = _appService.GetRecruitJobPositionCodeList(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }

        }

        [Route("GetRecruitJobCountry/{recruitJobCode}")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobCountry(int recruitJobCode)
        {
            try
            {
                // The result type is left to the service through var, and whatever it returns goes
                // to GetOk.
                var result = _appService.GetRecruitJobCountry(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobEducations/{recruitJobCode}")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobEducations(int recruitJobCode)
        {
            try
            {
                var result = _appService.GetRecruitJobEducations(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetRecruitJobNationalities/{recruitJobCode}")]
        [HttpGet]
        public async Task<IActionResult> GetRecruitJobNationalities(int recruitJobCode)
        {
            try
            {
                var result = _appService.GetRecruitJobNationalities(recruitJobCode);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }

        [Route("GetJobDetails/{id}")]
        [HttpGet]
        public async Task<IActionResult> GetJobDetails(int id)
        {
            try
            {
                // Returns the RecruitJobDetailsDto shape, which is separate from the RecruitJobDto
                // that Get returns.
                RecruitJobDetailsDto result = _appService.GetJobDetails(id);
                return GetOk(result);
            }
            catch (Exception e)
            {
                ObjectResult result = await GetProblem(e);
                return result;
            }
        }
    }
}
