/*
 * Exposes HowToMeasure records over HTTP through list, single-item, update, create and delete
 * actions. Each action forwards to the injected IHowToMeasureAppService and returns the service
 * result through the base GetOk helper. Any exception thrown by the service is caught inside that
 * action and handed to the base GetProblem helper. GetProblem is the only awaited call, so the
 * service work itself runs synchronously. No permission attribute is applied here, and neither
 * Audit nor LogData is filled before writes, so the service receives each DTO exactly as it was
 * bound from the request.
 */
using BLL.PMS._IAppServices;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.PMS;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.PMS
{
    /// <summary>
    /// Defines the <see cref="HowToMeasureController" />
    /// </summary>
    public class HowToMeasureController : DALTATOControllerBaseController
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="HowToMeasureController"/> class.
        /// </summary>
        /// <param name="appService">القيمة</param>
        private readonly IHowToMeasureAppService _appService;
        /// <summary>
        /// The configuration and integration manager go only to the base constructor; this class
        /// keeps just the service.
        /// </summary>
        public HowToMeasureController(IHowToMeasureAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion

        /// <summary>
        /// The GetHowToMeasures
        /// </summary>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        #region HttpActions

        [HttpGet]
        public async Task<IActionResult> GetHowToMeasures()
        {
            try
            {
                // The list comes back unfiltered and unpaged, exactly as GetAll returns it.
                IList<HowToMeasureDto> list = _appService.GetAll();
                return GetOk(list);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Get
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                HowToMeasureDto HowToMeasureDto = _appService.GetById(id);
                return GetOk(HowToMeasureDto);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Put
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <param name="value">The value<see cref="HowToMeasureDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, HowToMeasureDto value)
        {
            try
            {
                // The route id is passed alongside the body value, so the service decides from the
                // pair which record is updated.
                _appService.Save(value, id);
                // The response echoes the DTO that was sent, after Save has run on it, rather than
                // a freshly reloaded record.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Post
        /// </summary>
        /// <param name="value">The value<see cref="HowToMeasureDto"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] HowToMeasureDto value)
        {
            try
            {
                // Save is called without an id, which is the form this controller uses for
                // creation.
                _appService.Save(value);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        /// <summary>
        /// The Delete
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="Task{IActionResult}"/></returns>
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.Remove(id);
                // The payload is the HttpStatusCode.OK enum value itself, not the removed record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        #endregion


    }
}
