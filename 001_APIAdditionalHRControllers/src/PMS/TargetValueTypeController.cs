/*
 * Provides create, read, update and delete endpoints for target value types over
 * ITargetValueTypeAppService. Each call runs synchronously inside try, and exceptions go to
 * GetProblem. Create and update both go through Save: Post passes 0 as the id, Put passes the
 * route id, and both respond with the DTO they received. No Audit or LogData is set in this
 * controller.
 */
using System;
using BLL.PMS._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Net;
using Models.PMS;
using Microsoft.AspNetCore.Authorization;
using SharedKernel.Global.Filters;
using SharedKernel.Global.Dto;
using SharedKernel.Global;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.PMS
{
    public class TargetValueTypeController : DALTATOControllerBaseController
    {
        #region Private Member Variables
        /// <summary>
        /// Every action here goes through this single service instance.
        /// </summary>
        private readonly ITargetValueTypeAppService _appService;
        #endregion

        #region Constructor
        public TargetValueTypeController(ITargetValueTypeAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #endregion

        #region HttpMethods
        [HttpGet]
        public async Task<IActionResult> GetTargetValueTypes()
        {
            try
            {
                // Returns the full list, since the action takes no filter or search input.
                IList<TargetValueTypeDto> targetValueTypeDto = this._appService.GetAll();
                return GetOk(targetValueTypeDto);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                TargetValueTypeDto targetValueTypeDto = this._appService.GetById(id);
                return GetOk(targetValueTypeDto);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, TargetValueTypeDto value)
        {
            try
            {
                // The route id goes to Save next to the body, and the response is value itself,
                // not a record read back after saving.
                this._appService.Save(value, id);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] TargetValueTypeDto value)
        {
            try
            {
                // Passes 0 where Put passes the route id, so one Save method handles both create
                // and update.
                this._appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }

        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Remove receives only the id; no ActionBy or LogData accompanies it.
                this._appService.Remove(id);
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
