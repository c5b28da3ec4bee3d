/*
 * Reads the appraisal categories attached to an evaluation type from EvaluationTypeCategoryRepo
 * through IUnitOfWork. One overload maps whole entities with AutoMapper; the other filters by
 * optional arguments and builds each EvaluationTypeCategoryDto by hand.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using SharedKernel.PMS;

namespace BLL.PMS.AppServices.Appraisal
{
    public class EvaluationTypeAppService : IEvaluationTypeAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }
        public EvaluationTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        public List<EvaluationTypeCategoryDto> GetEvaluationTypeCategories(int? evaluationTypeCode)
        {
            // EvaluationTypeCode is compared with the nullable argument as given, and the whole
            // entity list goes to the mapper.
            var lst = _unitOfWork.EvaluationTypeCategoryRepo.GetAll().Where(p => p.EvaluationTypeCode == evaluationTypeCode).ToList();
            return _mapper.Map<List<EvaluationTypeCategory>, List<EvaluationTypeCategoryDto>>(lst);
        }
        public List<EvaluationTypeCategoryDto> GetEvaluationTypeCategories(int? evaluationTypeCode, bool? isCalculated, int? categoryTypeCode)
        {
            // Each null filter argument switches its own filter off, so only evaluationTypeCode
            // always applies. categoryTypeCode is compared only with the category's first
            // AppraisalCategoryType, cast to int. A category whose first type is 2 matches
            // categoryTypeCode 2 even if a later type is 3.
            var lst = _unitOfWork.EvaluationTypeCategoryRepo.GetAll()
                              .Where(p => p.EvaluationTypeCode == evaluationTypeCode)
                              .Where(p => isCalculated == null || p.AppraisalCategory.IsCalculated == isCalculated)
                              .Where(p => categoryTypeCode == null ||
                                          (int)p.AppraisalCategory.AppraisalCategoryTypes.FirstOrDefault()
                                              .CategoryTypeCode == categoryTypeCode)
                              .Select(p => new EvaluationTypeCategoryDto
                              {
                                  EvaluationTypeCode = p.EvaluationTypeCode,
                                  AppraisalCategoryName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.English
                                      ? p.AppraisalCategory.Name
                                      : p.AppraisalCategory.Arabic_Name,
                                  IsMandatory = p.IsMandatory,
                                  Percentage = p.Percentage,
                                  WeightCompetency = p.WeightCompetency,
                                  WeightKPI = p.WeightKPI,
                                  AppraisalCategoryCode = p.AppraisalCategoryCode,
                                  EvaluationTypeCategoryCode = p.EvaluationTypeCategoryCode,
                                  AttendancePointSetupCode = p.AttendancePointSetupCode,
                                  IgnoreHierarchyEvaluation =  p.IgnoreHierarchyEvaluation
                              }).ToList();
            // Built without the mapper, so only the listed fields are set. The name is Name for
            // English and Arabic_Name for any other language, the opposite default to
            // DepartmentRelationshipAppService.
            return lst;
        }
    }
}
