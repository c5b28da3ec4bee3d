/*
 * Save passes the notification entity straight to the repository's Add. It calls no Commit, uses
 * no mapper, and ignores its id argument, unlike the other services' Save methods.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;

namespace BLL.Recruitment.AppServices
{
    public class NotificationService: INotificationService
    {
        #region ===== Fields & Constructor =====
        private readonly IUnitOfWork unitOfWork;
        private readonly IMapper mapper;

        public NotificationService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this.unitOfWork = unitOfWork;
            this.mapper = mapper;
        }

        #endregion
       
        #region ===== Implementation =====

       
        public void Save(Notification model, int id = 0)
        {
            unitOfWork.notificationRepository.Add(model);
        }
        #endregion
    }
}
