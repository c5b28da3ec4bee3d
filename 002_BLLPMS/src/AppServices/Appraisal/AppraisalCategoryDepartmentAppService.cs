/*
 * Serves appraisal categories for one department through the injected unit of work and AutoMapper.
 * It can list every category with the department's own grade layered over each category's default
 * grade, save a mapped list of department rows and commit it, or return a department's stored rows
 * as DTOs.
 */
using AutoMapper;
using System.Collections.Generic;
using System.Linq;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using SharedKernel.PMS;

namespace BLL.PMS.AppServices.Appraisal
{
    public class AppraisalCategoryDepartmentAppService : IAppraisalCategoryDepartmentAppService, ILogData
    {
        #region global variables
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }
        #endregion
        #region Constructor
        public AppraisalCategoryDepartmentAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region Get Methods
        /// <summary>
        /// Returns one DTO for every appraisal category, not just those with a department row, so
        /// the result size equals the category count.
        /// </summary>
        public IList<AppraisalCategoryDepartmentDto> GetAllByDepartment(string departmentCode)
        {
            var result = new List<AppraisalCategoryDepartmentDto>();
            var list = _unitOfWork.AppraisalCategoryRepo.GetAll();
            var lstDepartmentCat =
                _unitOfWork.AppraisalCategoryDepartmentRepo.GetAllCategoryDepartmentByDepartmentCode(departmentCode);
            foreach (var item in list)
            {
                // With duplicate codes the first row's grade wins, and with no matching row
                // FirstOrDefault yields the type's default.
                var gradeVal= lstDepartmentCat.Where(p=>p.AppraisalCategoryCode==item.AppraisalCategoryCode).Select(p=> p.AppraisalGrade).FirstOrDefault();
                // A department grade above zero overrides the category default; e.g. department
                // grade 3 gives 3, while a missing row or a grade of 0 falls back to the
                // category's grade.
                var graode = gradeVal > 0 ? gradeVal: item.AppraisalGrade;
                result.Add(new AppraisalCategoryDepartmentDto()
                {
                    DepartmentCode = departmentCode,
                    AppraisalCategoryCode = item.AppraisalCategoryCode,
                    AppraisalCategoryName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? item.Arabic_Name : item.Name,
                    AppraisalGrade = graode
                    
                });
            }
            return result;
        }

        #endregion

        #region Save Methods
        /// <summary>
        /// Maps the DTOs to entities, hands them to the repository, then commits and returns the
        /// commit's integer result.
        /// </summary>
        public int SaveRange(List<AppraisalCategoryDepartmentDto> lstAppraisalCategoryDepartment)
        {

            var lst = _mapper.Map<List<AppraisalCategoryDepartmentDto>, List<AppraisalCategoryDepartment>>(lstAppraisalCategoryDepartment);
            _unitOfWork.AppraisalCategoryRepo.SaveRange(lst);
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Returns only the rows stored for this department, with no category defaults merged in.
        /// </summary>
        public IList<AppraisalCategoryDepartmentDto> GetAppraisalCategoryDepartmentLst(string departmentCode)
        {
            var lstAppraisalCategoryDepartment =
                _unitOfWork.AppraisalCategoryDepartmentRepo.GetAllCategoryDepartmentByDepartmentCode(departmentCode);
            return _mapper.Map<IList<AppraisalCategoryDepartment>, IList<AppraisalCategoryDepartmentDto>>(lstAppraisalCategoryDepartment);
        }
        #endregion
    }
}
