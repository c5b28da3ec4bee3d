/*
 * Exposes an employee's orientation records over HTTP: listing them, saving answers to orientation
 * questions, marking an orientation as read, fetching its questions, checking whether it is closed
 * and fetching a media file. Every action forwards its route, query or body values to the injected
 * orientation service and passes the service's return value to the base controller's GetOk.
 * Actions that write data first assign LogData on that same service instance from the request
 * context. Any exception is handed to SSTException.GetException, and its awaited result becomes
 * the response, so callers get that result instead of an unhandled error.
 */
using API.AdditionalHR.Controllers;
using BLL.AdditionalHR.IAppSerivce;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.AdditionalHR.Orientations;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Orientations
{
    public class EmployeeOrientationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The single service instance used by every action. LogData is a property on it, so write
        /// actions assign it before calling the service.
        /// </summary>
        private readonly IEmployeeOrientationAppService _appService;

        public EmployeeOrientationController(IEmployeeOrientationAppService appService,
                                            IConfiguration configuration,
                                            IIntegrationManagerForCore integrationManagerForCore)
        : base(configuration, integrationManagerForCore)
        {
            _appService = appService;
        }

        /// <summary>
        /// The route segment is spelled "employeCode" to match the parameter name. Binding depends
        /// on that match, so renaming one without the other leaves the parameter unbound.
        /// </summary>
        [HttpGet("{employeCode}")]
        [DALTATOPermissionAction(new int[] { 1285 })]
        public async Task<IActionResult> GetAll(int employeCode)
        {
            try
            {
                // The method body is synchronous. The only await in the method is on the exception
                // path below.
                var res = _appService.GetAll(employeCode);
                return GetOk(res);
            }
            catch (Exception ex)
            {
                return await SharedKernel.Global.Exceptions.SSTException.GetException(ex);
            }
        }

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] List<OrientationQuestionAnswerDto> questionLst)
        {
            try
            {
                // The log data is built from the caller's IP address, acting user, menu code,
                // Windows user name and the auditing flag, and is assigned before the save below.
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // The whole list from the body is passed to the service in one call. This action
                // does not check for an empty or null list.
                var _result = _appService.SaveOrientationQuestionAnswer(questionLst);
                return GetOk(_result);
            }
            catch (Exception ex)
            {
                return await SharedKernel.Global.Exceptions.SSTException.GetException(ex);
            }
        }

        [HttpPost("SetEmployeeOrientationRead")]
        public async Task<IActionResult> SetEmployeeOrientationRead(EmployeeOrientationParameterDto dto)
        {
            try
            {
                // This assignment must come before the service call so that the update below runs
                // with this request's log data.
                _appService.LogData = DAL.AdditionalHR.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Uses the orientation code, employee code and closing date from the DTO. The same
                // DTO type is reused by GetOrientationQuestion, which reads the file code instead.
                var _result = _appService.SetEmployeeOrientationRead(dto.orientationCode, dto.employeeCode, dto.closingDate);
                return GetOk(_result);
            }
            catch (Exception ex)
            {
                return await SharedKernel.Global.Exceptions.SSTException.GetException(ex);
            }
        }

        [HttpPost("GetOrientationQuestion")]
        public async Task<IActionResult> GetOrientationQuestion(EmployeeOrientationParameterDto dto)
        {
            try
            {
                // A read action, so no LogData is assigned. Reads orientationCode, employeeCode
                // and orientationFileCode from the same parameter DTO used by
                // SetEmployeeOrientationRead.
                var _result = _appService.GetOrientationQuestion(dto.orientationCode, dto.employeeCode, dto.orientationFileCode);
                return GetOk(_result);
            }
            catch (Exception ex)
            {
                return await SharedKernel.Global.Exceptions.SSTException.GetException(ex);
            }
        }

        /// <summary>
        /// Both codes are bound from the query string, for example
        /// ?orientationCode=4&amp;employeeCode=120.
        /// </summary>
        [HttpGet("IsEmployeOrientationClosed")]
        public async Task<IActionResult> IsEmployeOrientationClosed([FromQuery] int orientationCode, [FromQuery] int employeeCode)
        {
            try
            {
                var _result = _appService.IsEmployeOrientationClosed(orientationCode, employeeCode);
                return GetOk(_result);
            }
            catch (Exception ex)
            {
                return await SharedKernel.Global.Exceptions.SSTException.GetException(ex);
            }
        }


        /// <summary>
        /// The route is "GetStreamMedia", but the action method is GetFileMedia. Clients call the
        /// route name.
        /// </summary>
        [HttpGet("GetStreamMedia")]
        public async Task<IActionResult> GetFileMedia([FromQuery] string fileName, [FromQuery] int orientationCode)
        {
            try
            {
                // The file name and orientation code from the query string go to the service
                // unchanged. Whatever the service returns is passed to GetOk, which produces the
                // response.
                var _result = _appService.GetFileMedia(fileName, orientationCode);
                return GetOk(_result);
            }
            catch (Exception ex)
            {
                return await SharedKernel.Global.Exceptions.SSTException.GetException(ex);
            }
        }
    }
}
