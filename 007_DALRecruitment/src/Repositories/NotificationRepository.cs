/*
 * Stages a Notification on the injected RecruitmentContext without saving it, so the change is
 * written only when that context is later committed.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;

namespace DAL.Recruitment.Repositories;

public class NotificationRepository(RecruitmentContext context) : INotificationRepository<Notification>
{
    public void Add(Notification entity)
    {
        context.Notifications.Add(entity);
    }
}
