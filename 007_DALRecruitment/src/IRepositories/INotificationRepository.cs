/*
 * Add-only repository contract. Notification here is a type parameter, not a concrete entity type.
 */
namespace DAL.Recruitment.IRepositories
{
    public interface INotificationRepository<Notification>
    {
        void Add(Notification entity);
    }
}
