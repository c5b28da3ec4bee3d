/*
 * Exposes orientation records over HTTP. Each action takes route, query or body values, calls one
 * method of the injected orientation app service and returns the result through GetOk. Write
 * actions first assign the service's LogData property, and Post and Put also assign SendMailData,
 * so these assignments must come before the call they serve. Post and Put differ only in the audit
 * fill option stamped on the model before Save. Any exception is handed to
 * SSTException.GetException, whose awaited result becomes the response.
 */
using SharedKernel.Global.SendEmailSetting;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using DAL.AdditionalHR;
using Microsoft.AspNetCore.Mvc;
using Models.AdditionalHR;
using Models.AdditionalHR.Orientations;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Orientations
{
    /// <summary>
    /// Every action below wraps a synchronous service call. The await is reached only on failure,
    /// when SSTException builds the error response.
    /// </summary>
    public class OrientationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// One service instance serves every action. Write actions hand it request context by
        /// assigning its LogData and SendMailData properties just before calling it, not by passing
        /// that context as method arguments.
        /// </summary>
        private readonly IOrientationAppService _orientationAppService;

        /// <summary>
        /// Configuration and the integration manager go to the base controller; only the
        /// orientation service is kept here.
        /// </summary>
        public OrientationController(IIntegrationManagerForCore integrationManagerForCore, IConfiguration configuration, IOrientationAppService orientationAppService) : base(configuration, integrationManagerForCore)
        {
            _orientationAppService = orientationAppService;
        }
        /// <summary>
        /// The route token name must match the parameter name orientaionCode for ASP.NET Core to
        /// bind the path value. Permission 1279 is shared with GetAll, so one permission gates both
        /// reads.
        /// </summary>
        [HttpGet("{orientaionCode}")]
        [DALTATOPermissionAction(1279)]
        public async Task<IActionResult> GetById(int orientaionCode)
        {
            try
            {
                // This is a read path, so no LogData or SendMailData is set first, unlike the
                // write actions.
                var res = _orientationAppService.GetById(orientaionCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Uses POST because the QuickSearchDto criteria arrive in the request body. The service
        /// answers with a PagingResult of OrientationDto.
        /// </summary>
        [HttpPost("GetAllSearch")]
        [DALTATOPermissionAction(1279)]
        public async Task<IActionResult> GetAll(QuickSearchDto quickSearch)
        {
            try
            {
                PagingResult<OrientationDto> res = _orientationAppService.GetAll(quickSearch);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        [HttpPost]
        [DALTATOPermissionAction(1280)]
        public async Task<IActionResult> Post(OrientationDto model)
        {
            // Post and Put both call Save, so this Add fill option is the only thing that marks
            // the record as new. It is set before the try block, so a failure here is not turned
            // into an error response by SSTException.
            model.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.CreationProperties);
            try
            {
                // LogData is built from inherited request members: IP address, acting user, menu
                // code, Windows user name and the auditing flag. It is assigned before Save so the
                // service has it during the call, and SendMailData carries the mail flags the same
                // way.
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _orientationAppService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                // ActionBy is passed again as an argument even though it is already inside
                // model.Audit and LogData.
                var res = _orientationAppService.Save(model, ActionBy);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        [HttpPut]
        [DALTATOPermissionAction(1281)]
        public async Task<IActionResult> Put(OrientationDto model)
        {
            // Stamps the model with modification audit data from the inherited ActionBy and
            // ActionDate. Everything after this matches Post exactly.
            model.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.ModificationProperties);
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _orientationAppService.SendMailData = SendMailData.CreateFactory(IsSendMail, IsGeneralPassword);
                var res = _orientationAppService.Save(model, ActionBy);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// The route value id goes straight to the service. Permission 1282 is separate from the
        /// create and update permissions.
        /// </summary>
        [HttpDelete("{id}")]
        [DALTATOPermissionAction(1282)]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Only LogData is set here; Delete gets no SendMailData from this action.
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var res = _orientationAppService.Delete(id);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Takes the whole question list from the body and saves it in one service call. It shares
        /// permission 1292 with SaveOrientationsFilesSubtitle.
        /// </summary>
        [HttpPost("SaveOrientationsQuestion")]
        [DALTATOPermissionAction(1292)]
        public async Task<IActionResult> SaveOrientationsQuestion(List<OrientationsQuestionDto> orientationsQuestions)
        {
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Unlike the subtitle save, no ActionBy is passed, so user identity reaches the
                // service only through LogData.
                var res = _orientationAppService.SaveOrientationsQuestion(orientationsQuestions);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Binds the subtitle list from the body and the owning orientation code from the query
        /// string, so a request must supply both.
        /// </summary>
        [HttpPost("SaveOrientationsFilesSubtitle")]
        [DALTATOPermissionAction(1292)]
        public async Task<IActionResult> SaveOrientationsFilesSubtitle([FromBody] List<OrientationsFilesSubtitleDto> orientationsFilesSubtitle, [FromQuery] int orientationCode)
        {
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                var res = _orientationAppService.SaveOrientationsFilesSubtitle(orientationsFilesSubtitle, orientationCode, ActionBy);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// From here on the actions carry no DALTATOPermissionAction attribute and set no LogData.
        /// They pass their route or query values straight to a read method of the service.
        /// </summary>
        [HttpGet("GetOrientationSubtitledFiles/{orientationFileCode}")]
        public async Task<IActionResult> GetOrientationSubtitledFiles(int orientationFileCode)
        {
            try
            {
                List<OrientationsFilesSubtitleDto> res = _orientationAppService.GetOrientationSubtitledFiles(orientationFileCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// fromHiringDate and durationDisplayOrientation are non-nullable. orientationCode may be
        /// omitted and then reaches the service as null.
        /// </summary>
        [HttpGet("GetEmployeesFromHiringDate")]
        public async Task<IActionResult> GetEmployeesFromHiringDate([FromQuery] DateTime fromHiringDate, [FromQuery] int? orientationCode, [FromQuery] int durationDisplayOrientation)
        {
            try
            {
                var res = _orientationAppService.GetEmployeesFromHiringDate(fromHiringDate, orientationCode, durationDisplayOrientation);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// questionTypeCode is optional and reaches the service as null when absent;
        /// orientationCode is not optional.
        /// </summary>
        [HttpGet("GetOrientationsQuestion")]
        public async Task<IActionResult> GetOrientationsQuestion([FromQuery] int? questionTypeCode, [FromQuery] int orientationCode)
        {
            try
            {
                List<QuestionTemplateDtoAdditionalHR> res = _orientationAppService.GetOrientationsQuestion(questionTypeCode, orientationCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// The service's bool is wrapped by GetOk, so the client receives true or false rather than
        /// a DTO.
        /// </summary>
        [HttpGet("EmployeOrientationIsClosed/{orientationCode}")]
        public async Task<IActionResult> EmployeOrientationIsClosed(int orientationCode)
        {
            try
            {
                bool res = _orientationAppService.EmployeOrientationIsClosed(orientationCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// closedStatus may be omitted, in which case the service receives null.
        /// </summary>
        [HttpGet("GetOrientationsEmployee")]
        public async Task<IActionResult> GetOrientationsEmployee([FromQuery] int orientationCode, [FromQuery] int? closedStatus)
        {
            try
            {
                List<EmployeeListDto> res = _orientationAppService.GetOrientationsEmployee(orientationCode, closedStatus);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Both the employee code and the orientation code come from the query string.
        /// </summary>
        [HttpGet("GetListOrientationQuestionAnswerGrouping")]
        public async Task<IActionResult> GetListOrientationQuestionAnswerGrouping([FromQuery] int employeeCode, [FromQuery] int orientationCode)
        {
            try
            {
                List<OrientationQuestionAnswerDto> res = _orientationAppService.GetListOrientationQuestionAnswerGrouping(employeeCode, orientationCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Takes a nullable parameter bound from the path segment and calls GetOrientationFiles.
        /// That is a different service method from the one the next action calls, even though both
        /// take an orientation code.
        /// </summary>
        [HttpGet("GetOrientationFiles/{orientationCode}")]
        public async Task<IActionResult> GetOrientationFiles(int? orientationCode)
        {
            try
            {
                List<OrientationFileDto> res = _orientationAppService.GetOrientationFiles(orientationCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        [HttpGet("GetOrientationFilesByOrientationCode/{orientationCode}")]
        public async Task<IActionResult> GetOrientationFilesByOrientationCode(int orientationCode)
        {
            try
            {
                List<OrientationFileDto> res = _orientationAppService.GetOrientationFilesByOrientationCode(orientationCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Has the same route shape as GetOrientationSubtitledFiles but calls
        /// GetOrientationsFilesSubtitles. Both return a list of OrientationsFilesSubtitleDto for
        /// one file code.
        /// </summary>
        [HttpGet("GetOrientationsFilesSubtitles/{orientationFileCode}")]
        public async Task<IActionResult> GetOrientationsFilesSubtitles(int orientationFileCode)
        {
            try
            {
                List<OrientationsFilesSubtitleDto> res = _orientationAppService.GetOrientationsFilesSubtitles(orientationFileCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Looks up one orientation for one employee, with both codes taken from the query string,
        /// and returns a single OrientationDto.
        /// </summary>
        [HttpGet("GetByIdByEmployeeCode")]
        public async Task<IActionResult> GetByIdByEmployeeCode([FromQuery] int orientationCode, [FromQuery] int employeeCode)
        {
            try
            {
                OrientationDto res = _orientationAppService.GetByIdByEmployeeCode(orientationCode, employeeCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SSTException.GetException(ex);
            }
        }
    }
}
