namespace BLL.PMS.AppServices.PerformanceSystem
{
    using AutoMapper;
    using BLL.PMS._IAppServices;
    using BLL.PMS._IAppServices.PerformanceSystem;
    using DAL.PMS;
    using DAL.PMS.Entities.PerformanceSystem;
    using Models.PMS.PerformanceSystem;
    using Models.PMS.Resource;
    using SharedKernel.Global.Entities;
    using SharedKernel.PMS;
    using DALTATO.Exceptions;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Checks entered goal results against each goal's stored Minimum and Maximum before they are
    /// accepted.
    /// </summary>
    public class CheckReferenceKPIAppService : ICheckReferenceKPIAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }
        public CheckReferenceKPIAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        private static void CheckResultValidation(List<CheckReferenceKPIAddDto> referenceKPIAddList, List<AppraisalEmployeeKPI> listEntities)
        {
              // Throws on the first out-of-range result, so one bad entry rejects the whole list;
              // bounds are inclusive.
              foreach (var item in referenceKPIAddList)
            {
               var itemResult = listEntities.Where(p=>p.AppraisalEmployeeKPICode == item.AppraisalEmployeeKPICode).FirstOrDefault();
               if (item.Result>itemResult.Maximum || item.Result < itemResult.Minimum)
                {
                    throw new CustomException(PerformanceSystemCommonRes.MsgResultNotGraterThanMaxOrNotLessThanMin);
                }
            }
        }
    }
}
