using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Models.Recruitment.Resource;
using DALTATO.Exceptions;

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

        /// <summary>
        /// Sets or clears whether the user may be assigned as responsible for interviews, and
        /// returns the commit result.
        /// </summary>
        public int ToggleUserEvaluationResponsibility(int userCode , bool isChecked)
        {
            _unitOfWork.LogData = LogData;

            var entity =  _unitOfWork.SecurityUserRepository.GetById(userCode) ;

            // An unknown user code throws rather than returning 0.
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

            return _unitOfWork.Commit();

        }
    }
}
