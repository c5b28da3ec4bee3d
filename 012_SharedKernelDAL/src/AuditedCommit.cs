using LoggingDB;
using LoggingDB.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Log;

namespace SharedKernel.DAL
{
    /// <summary>
    /// The save the DALs' units of work share: with auditing on, the changed entries are read before
    /// SaveChanges (afterwards they are Unchanged) and logged to the branch log database after it.
    /// Auditing errors never fail the save; errors of SaveChanges reach the caller.
    /// </summary>
    public static class AuditedCommit
    {
        public static int Commit(DbContext context, LogData logData, string loggingConnectionString)
        {
            var logEntries = GetLogEntries(context, logData, loggingConnectionString);
            var returnValue = context.SaveChanges();
            if (returnValue > 0 && logEntries.Count > 0)
                Log(logEntries, loggingConnectionString);
            return returnValue;
        }

        public static List<AuditDataModel> GetLogEntries(DbContext context, LogData logData, string loggingConnectionString)
        {
            try
            {
                if (logData == null || !logData.IsAuditingDataEnabled)
                    return new List<AuditDataModel>();

                var modifiedEntities = context.ChangeTracker.Entries().Where(p => p.State == EntityState.Added
                                                                              || p.State == EntityState.Modified
                                                                              || p.State == EntityState.Deleted).ToList();
                if (modifiedEntities.Count == 0)
                    return new List<AuditDataModel>();

                var user = context.Set<SecurityUser>().SingleOrDefault(p => p.SecurityUserCode == logData.UserCode);
                var menu = context.Set<SystemMenu>().SingleOrDefault(p => p.SystemMenuCode == logData.MenuCode);
                logData.UserDescription = user.Name;
                logData.UserDescriptionAr = user.Arabic_Name;
                logData.MenuDescription = menu.Name;
                logData.MenuDescriptionAr = menu.Arabic_Name;

                var repoLogData = new LogDataModel();
                var repo = new AuditingDataRepository(loggingConnectionString);
                repo.CopyObject(logData, ref repoLogData);
                return repo.GetLogEntries(modifiedEntities, repoLogData);
            }
            catch (Exception)
            {
                /*Do not let the code fail because of auditing issue.*/
                return new List<AuditDataModel>();
            }
        }

        public static void Log(List<AuditDataModel> logEntries, string loggingConnectionString)
        {
            try
            {
                new AuditingDataRepository(loggingConnectionString).Log(logEntries);
            }
            catch (Exception)
            {
                /*Do not let the code fail because of auditing issue.*/
            }
        }
    }
}
