/*
 * Provides HTTP endpoints to list, read, search, create, update and delete job role records, each
 * guarded by a permission attribute that names a recruitment menu action. Every action calls the
 * injected IJobRoleService and wraps the result with the base controller's GetOk. Exceptions
 * raised inside a try block go to GetProblem instead. Write actions first stamp the DTO's Audit
 * with ActionBy and ActionDate, then set the service's LogData from request details, and only then
 * call Save or Remove. Inserts and updates share one Save call and are told apart by the id passed
 * to it.
 */
using DAL.Recruitment;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.VisualBasic;
using Models.Recruitment;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;




using BLL.Recruitment._IAppServices;
using BLL.Recruitment;

namespace API.AdditionalHR.Controllers.Recruitment
{
    public class JobRoleController : DALTATOControllerBaseController
	{
		#region Fields (1) 

		/// <summary>
		/// This is the one service every endpoint delegates to. The write actions assign its
		/// LogData property just before calling it.
		/// </summary>
		private readonly IJobRoleService _appService;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// The configuration and integration manager are passed only to the base controller; this
		/// class keeps just the service.
		/// </summary>
		public JobRoleController(
			IJobRoleService appService
			,Microsoft.Extensions.Configuration.IConfiguration configuration
            ,DALTATO.Integration.IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
		{
			_appService = appService;
		}

		#endregion Constructors 

		#region Methods (6) 

		// Public Methods (6) 

		/// <summary>
		/// GetJobRole
		/// </summary>
		/// <returns></returns>
		[DALTATOPermissionAction(
			 SharedKernel.AP.APMenuActions.Recruitment_JobRole_Index
		)]
		[HttpGet]
		public async Task<IActionResult> GetJobRole()
		{
			try
			{
				// GetAll runs synchronously. The only await in these actions is on GetProblem, so
				// a successful request completes without yielding.
				var countries = _appService.GetAll();
				return base.GetOk(countries);
			}
			catch (Exception ex)
			{
				return await base.GetProblem(ex);
			}
		}

        /// <summary>
        /// Api for Get data by ID
        /// </summary>
        /// <returns></returns>
        ///
        [DALTATOPermissionAction(
            SharedKernel.AP.APMenuActions.Recruitment_JobRole_Detail
        )]
        [HttpGet("{id}")]
		public async Task<IActionResult> Get(int id)
		{
			try
			{
				// The id comes from the route segment. Whatever GetById returns for an unknown id
				// is passed to GetOk unchanged.
				var results = _appService.GetById(id);
			return base.GetOk(results);
			}
			catch (Exception ex)
			{
				return await base.GetProblem(ex);
            }
        }

        /// <summary>
        /// Api for updating data
        /// </summary>
        /// <param name="id">Id for unique row</param>
        /// <param name="value">updated data</param>
        /// <returns></returns>
        /// 
        [DALTATOPermissionAction(
            SharedKernel.AP.APMenuActions.Recruitment_JobRole_Detail,
            SharedKernel.AP.APMenuActions.Recruitment_JobRole_Edit
        )]
        [HttpPut("{id}")]
		
		public async Task<IActionResult> Put(int id, JobRoleDto value)
		{
			// This runs before the try block, so an exception here, such as one from a null value,
			// reaches the caller rather than GetProblem. ModificationProperties asks the factory
			// for the modification fields, while Post asks for creation fields.
			value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.ModificationProperties);

			try
			{
				// LogData is assigned before Save because the service reads caller details from
				// this property, not from Save's arguments. Save then receives the route id, so a
				// PUT to 5 updates row 5.
				_appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

				// update

				_appService.Save(value, id);
				// The response is the submitted DTO with its new Audit stamp, not a copy reloaded
				// after saving.
				return base.GetOk(value);
			}
			catch (Exception ex)
			{
				return await base.GetProblem(ex);
			}
		}


        /// <summary>
        /// Api for inserting new data
        /// </summary>
        /// <param name="value">updated data</param>
        /// <returns></returns>
        /// 

        [DALTATOPermissionAction(
           SharedKernel.AP.APMenuActions.Recruitment_JobRole_Add,
           SharedKernel.AP.APMenuActions.Recruitment_JobRole_Edit
       )]
        [HttpPost]
		public async Task<IActionResult> Post([FromBody] JobRoleDto value)
		{
			// This is a creation stamp that mirrors Put's. It also sits outside the try block.
			value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.CreationProperties);

			try
			{
				// After the same LogData step as Put, Save receives 0 as the id, and that 0 is
				// what marks this call as an insert rather than an update.
				_appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

				// add
				_appService.Save(value, 0);
				return base.GetOk(value);
			}
			catch (Exception ex)
			{
				return await base.GetProblem(ex);
			}
		}

        /// <summary>
        /// Api for removing data
        /// </summary>
        /// <param name="id">Id for unique row</param>
        /// <returns></returns>
        /// 
        [DALTATOPermissionAction(
            SharedKernel.AP.APMenuActions.Recruitment_JobRole_Delete
        )]
        [HttpDelete("{id}")]
		public async Task<IActionResult> Delete(int id)
		{
			try
			{
				// Delete stamps no Audit, so LogData is the only caller record handed to the
				// service before Remove.
				_appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

				_appService.Remove(id);
				// The payload is the HttpStatusCode.OK value itself, not the removed record.
				return base.GetOk(HttpStatusCode.OK);
			}
			catch (Exception ex)
			{
				return await base.GetProblem(ex);
			}
		}

        /// <summary>
        /// GetJobRoleSearch
        /// </summary>
        /// <param name="search">quickSearch</param>
        /// <returns></returns>
        /// 
        [DALTATOPermissionAction(
            SharedKernel.AP.APMenuActions.Recruitment_JobRole_Index
        )]
        [HttpPost]
        [Route("GetJobRoleSearch")]
		public async Task<IActionResult> GetJobRoleSearch(QuickSearchDto search)
        {
            try
            {
                // The search takes a QuickSearchDto on a POST route and requires the same Index
                // permission as the plain list.
                var result = _appService.GetAllSearch(search);
                return base.GetOk(result);
            }
            catch (Exception ex)
            {
                return await base.GetProblem(ex);
            }
        }

    }
	#endregion Methods 
}
