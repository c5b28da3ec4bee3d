using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.IRepositories;
using DAL.AdditionalHR.Repositories;
using LoggingDB;
using LoggingDB.Model;
using Microsoft.EntityFrameworkCore.Storage;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.UnitOfWork
{
    public class UnitOfWork : IUnitOfWork
    {
        private AdditionalHRContext _context;
        private string LoggingConnectionString => ConnectionManager.BranchLogConnectionString;

        public LogData LogData { get; set; }

        public UnitOfWork(AdditionalHRContext context)
        {
            _context = context;
        }

        public IEmployeeRepo<Employee> EmployeeRepo => new EmployeeRepo(_context);
        public ISecurityuserRepo<SecurityUser> SecurityUserRepo => new SecurityuserRepo(_context);
        public ICommonRepo CommonRepo => new CommonRepo(_context);

        public IGenericRepo<TEntity> Repository<TEntity>() where TEntity : class => new GenericRepo<TEntity>(_context);

        public int Commit()
        {
            var logEntries = GetLogEntries();
            var returnValue = _context.SaveChanges();
            if (returnValue > 0 && logEntries.Count > 0)
                LogSaveChangesData(logEntries);
            return returnValue;
        }

        public List<AuditDataModel> CommitTransaction()
        {
            var logEntries = GetLogEntries();
            _context.SaveChanges();
            return logEntries;
        }

        public void SaveChanges() => _context.SaveChanges();

        public IDbContextTransaction BeginTransaction() => _context.Database.BeginTransaction();

        private List<AuditDataModel> GetLogEntries()
        {
            try
            {
                if (LogData == null || !LogData.IsAuditingDataEnabled)
                    return new List<AuditDataModel>();

                var modifiedEntities = _context.ChangeTracker.Entries().Where(p => p.State == EntityState.Added
                                                                                  || p.State == EntityState.Modified
                                                                                  || p.State == EntityState.Deleted).ToList();
                if (modifiedEntities.Count == 0)
                    return new List<AuditDataModel>();

                var user = _context.SecurityUser.SingleOrDefault(p => p.SecurityUserCode == LogData.UserCode);
                var menu = _context.SystemMenu.SingleOrDefault(p => p.SystemMenuCode == LogData.MenuCode);
                LogData.UserDescription = user.Name;
                LogData.UserDescriptionAr = user.Arabic_Name;
                LogData.MenuDescription = menu.Name;
                LogData.MenuDescriptionAr = menu.Arabic_Name;

                var repoLogData = new LogDataModel();
                var repo = new AuditingDataRepository(LoggingConnectionString);
                repo.CopyObject(LogData, ref repoLogData);
                return repo.GetLogEntries(modifiedEntities, repoLogData);
            }
            catch (Exception)
            {
                /*Do not let the code fail because of auditing issue.*/
                return new List<AuditDataModel>();
            }
        }

        public void LogSaveChangesData(List<AuditDataModel> logEntries)
        {
            try
            {
                new AuditingDataRepository(LoggingConnectionString).Log(logEntries);
            }
            catch (Exception)
            {
                /*Do not let the code fail because of auditing issue.*/
            }
        }

        public void Dispose()
        {
            _context?.Dispose();
            _context = null;
            GC.SuppressFinalize(this);
        }
    }
}
