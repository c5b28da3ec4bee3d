/*
 * Unit of work for the AdditionalHR context. Every repository it hands out shares one context, so
 * their changes are saved together. Commit saves through AuditedCommit with the current LogData
 * and the branch log connection string; the transaction path splits this into collecting log
 * entries, saving, and writing the log later.
 */
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.IRepositories;
using DAL.AdditionalHR.Repositories;
using LoggingDB;
using Microsoft.EntityFrameworkCore.Storage;
using SharedKernel.DAL;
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

        /// <summary>
        /// A new repository object is built on every access, and each one wraps the same context.
        /// </summary>
        public IEmployeeRepo<Employee> EmployeeRepo => new EmployeeRepo(_context);
        public ISecurityuserRepo<SecurityUser> SecurityUserRepo => new SecurityuserRepo(_context);
        public ICommonRepo CommonRepo => new CommonRepo(_context);

        public IGenericRepo<TEntity> Repository<TEntity>() where TEntity : class => new GenericRepo<TEntity>(_context);

        public int Commit() => AuditedCommit.Commit(_context, LogData, LoggingConnectionString);

        /// <summary>
        /// Log entries are collected before SaveChanges and then returned, so the caller can write
        /// them with LogSaveChangesData once its transaction has finished.
        /// </summary>
        public List<AuditDataModel> CommitTransaction()
        {
            var logEntries = AuditedCommit.GetLogEntries(_context, LogData, LoggingConnectionString);
            _context.SaveChanges();
            return logEntries;
        }

        public void SaveChanges() => _context.SaveChanges();

        public IDbContextTransaction BeginTransaction() => _context.Database.BeginTransaction();

        public void LogSaveChangesData(List<AuditDataModel> logEntries) => AuditedCommit.Log(logEntries, LoggingConnectionString);

        public void Dispose()
        {
            _context?.Dispose();
            // Set to null after disposal, so any later repository access receives a null context.
            _context = null;
            GC.SuppressFinalize(this);
        }
    }
}
