/*
 * Defines saving a Notification entity; it has no LogData property.
 */
using DAL.Recruitment.Entities;

namespace BLL.Recruitment._IAppServices
{
   public interface INotificationService
    {

        void Save(Notification model, int id = 0);
    }
}
