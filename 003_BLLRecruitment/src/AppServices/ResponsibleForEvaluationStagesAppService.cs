/*
 * Lets an administrator pick which security users are responsible for evaluation stages. GetAll
 * filters the user table by optional criteria, projects each user to a small DTO and returns one
 * page. ToggleUserEvaluationResponsibility loads a user, sets or clears the
 * RecruitResponsibleInterview flag, and commits with LogData attached.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Models.Recruitment.Resource;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using Models.Recruitment;
using SharedKernel.Recruitment;

namespace BLL.Recruitment.AppServices
{
    public class ResponsibleForEvaluationStagesAppService : IResponsibleForEvaluationStagesAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }
        public ResponsibleForEvaluationStagesAppService(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public PagingResult<ResponsibleForEvaluationStagesDto> GetAll(SecurityUserSearchDto securityUserSearchDto)
        {
            var search = securityUserSearchDto;
            // Each WhereIf applies only when its search field is set. SrchIsAdmin and SrchIsActive
            // are numeric, so 1 selects true and any other non-null value, such as 0, selects
            // false. The name follows IsSecondLang, and a null EmployeeCode becomes 0.
            return _unitOfWork.SecurityUserRepository.GetAllQueryable()
                .WhereIf(!string.IsNullOrEmpty(search.SrchUserName), p => p.UserName.Contains(search.SrchUserName))
                .WhereIf(search.SrchSecurityGroupCode != null, p => p.SecurityGroupCode == search.SrchSecurityGroupCode)
                .WhereIf(search.SrchIsAdmin != null, p => p.IsAdmin == (search.SrchIsAdmin == 1))
                .WhereIf(search.SrchIsActive != null, p => p.IsActive == (search.SrchIsActive == 1))
                .WhereIf(search.SrchUserTypeCode != null, p => p.UserTypeCode == search.SrchUserTypeCode)
                .WhereIf(search.SrchEmpCode != null, p => p.EmployeeCode == search.SrchEmpCode)
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.UserName.Contains(search.SrchQuickSearch)
                    || p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch))
                .Select(p => new ResponsibleForEvaluationStagesDto
                {
                    SecurityUserCode = p.SecurityUserCode,
                    UserName = p.UserName,
                    Name = HeaderDataProperties.IsSecondLang ? p.Arabic_Name : p.Name,
                    IsActive = p.IsActive,
                    RecruitResponsibleInterview = p.RecruitResponsibleInterview,
                    EmployeeCode = p.EmployeeCode ?? 0
                }).ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// isChecked is written straight to the flag. An unknown user code throws NotExistdata
        /// before any change is made.
        /// </summary>
        public int ToggleUserEvaluationResponsibility(int userCode , bool isChecked)
        {
            _unitOfWork.LogData = LogData;

            var entity =  _unitOfWork.SecurityUserRepository.GetById(userCode) ;

            if (entity == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);


            if (isChecked)
            {
                entity.RecruitResponsibleInterview = true;
            }
            else
            {
                entity.RecruitResponsibleInterview = false;
            }

            _unitOfWork.SecurityUserRepository.Edit(entity);

            // Returns the count from the unit of work commit after the edited user is saved.
            return _unitOfWork.Commit();

        }
    }
}
