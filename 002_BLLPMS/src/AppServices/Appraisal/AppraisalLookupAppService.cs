/*
 * Supplies appraisal lookup lists. Calculation methods and category types are read in full from
 * their unit-of-work repositories and mapped to DTO lists with AutoMapper. Element types and
 * employee evaluation statuses are fixed two-entry lists built in code, with labels taken from
 * AppraisalRes.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using Models.PMS;
using Models.PMS.Appraisal;
using Models.PMS.Appraisal.Resources;
using SharedKernel.Global;
using SharedKernel.PMS;
using System.Collections.Generic;

namespace BLL.PMS.AppServices.Appraisal
{
    public partial class AppraisalLookupAppService : IAppraisalLookupAppService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public AppraisalLookupAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Every row is loaded and mapped, with no filtering or ordering here.
        /// </summary>
        public IList<CalculationMethodDto> GetCalculationMethods()
        {
            var calculationMethods = this._unitOfWork.CalculationMethodRepo.GetAll();

            var mappedResult = this._mapper.Map<IList<CalculationMethodDto>>(calculationMethods);

            return mappedResult;
        }

        public IList<CategoryTypeDto> GetCategoryTypes()
        {
            var categoryTypes = this._unitOfWork.CategoryTypeRepo.GetAll();

            return this._mapper.Map<IList<CategoryTypeDto>>(categoryTypes);
        }

        /// <summary>
        /// A new list is built on each call: code 1 carries the KPI label and code 2 the competency
        /// label.
        /// </summary>
        public IList<LookupDto> GetElementTypes()
        {
            var result = new List<LookupDto>()
            {
                new LookupDto
                {
                    LookupCode = 1,
                    LookupName = AppraisalRes.AppraisalElementKPILabel
                },
                new LookupDto
                {
                    LookupCode = 2,
                    LookupName = AppraisalRes.AppraisalElementCompetencyLabel
                }
            };

            return result;
        }

        /// <summary>
        /// As with element types, the codes are fixed: 1 pairs with the evaluated label and 2 with
        /// the pending label.
        /// </summary>
        public IList<LookupDto> GetEmployeeEvaluationStatus()
        {
            var result = new List<LookupDto>()
            {
                new LookupDto
                {
                    LookupCode = 1,
                    LookupName = AppraisalRes.EvaluationTypeEvaluatedLabel
                },
                new LookupDto
                {
                    LookupCode = 2,
                    LookupName = AppraisalRes.EvaluationTypePendingLabel
                }
            };

            return result;
        }
    }
}
